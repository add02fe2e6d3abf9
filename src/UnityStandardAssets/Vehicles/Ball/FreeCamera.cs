/*
 * Orbits the camera around lookAt. Update adds joystick input to yaw and pitch, and LateUpdate
 * places the camera one unit back along that rotation, facing the target.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Ball
{
    public class FreeCamera : MonoBehaviour
    {


        public Transform lookAt;

        public VirtualJoystick camerajs;
        private float currentx = 0f;
        private float currenty = 0f;
        private float distance = 1f;
        private float sensitivityx = 0.8f;
        private float sensitivityy = 0.2f;


        // Update is called once per frame
        void Update()
        {
            currentx += camerajs.InputDirection.x * sensitivityx;
            currenty += camerajs.InputDirection.z * sensitivityy;
        }

        void LateUpdate()
        {
            Vector3 dir = new Vector3(0, 0, -distance);
            // With zero input, a 40 degree pitch and a 90 degree yaw put the camera above the
            // target on its -x side.
            Quaternion rot = Quaternion.Euler(currenty + 40, currentx + 90, 0f);
            transform.position = lookAt.position + (rot * dir);
           transform.LookAt(lookAt);

        }
    }
}
