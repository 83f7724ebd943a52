/// <summary>
/// Adds showrewarded, which only calls the inherited ShowAd.
/// </summary>
public class AdScript : unityads {

    public void showrewarded () {
        ShowAd();
    }
}
