/*
 * Each frame aims the assigned camera at this object and, while a second touch lies beyond the
 * left third of the screen, rotates the object by that touch's drag.
 */
using UnityEngine;

public class SwipeRotation : MonoBehaviour {


    public GameObject myCamera;
    private float speed = 3.0f;
    public float rotateSpeed = 10.0f;

    // Update is called once per frame
    void Update () {
        


       
        myCamera.transform.LookAt(transform);


        if (Input.touchCount > 1)
        {
            var touch = Input.touches[1];
            if (touch.position.x > Screen.width / 3)
            {
                float rotateX = rotateSpeed * Input.GetTouch(1).deltaPosition.y * Time.deltaTime;
                float rotateY = rotateSpeed * Input.GetTouch(1).deltaPosition.x * Time.deltaTime;

                // Vertical drag tilts about X with its sign flipped; horizontal drag turns about
                // Y.
                transform.Rotate(-rotateX, rotateY, 0);

            }

            
        }

       




	}
}
