using System;
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    /// <summary>
    /// Keeps the camera `distance` behind and `height` above the target, easing its yaw and height
    /// toward the target's each frame rather than snapping.
    /// </summary>
    public class SmoothFollow : MonoBehaviour
    {

        // The target we are following
        [SerializeField]
        private Transform target;
        // The distance in the x-z plane to the target
        [SerializeField]
        private float distance = 10.0f;
        // the height we want the camera to be above the target
        [SerializeField]
        private float height = 5.0f;
        /// <summary>
        /// Used as a per-second lerp factor, so 0 freezes the camera's yaw. For example, 3 at 60
        /// fps gives t = 0.05, closing 5% of the gap each frame.
        /// </summary>
        [SerializeField]
        private float rotationDamping;
        /// <summary>
        /// Same rule as rotationDamping, applied to height; 0 keeps the camera's starting height.
        /// </summary>
        [SerializeField]
        private float heightDamping;


        // Use this for initialization
        void Start() { }

        void Update()
        {
            // Replaces the serialized target every frame with the object tagged "car"; the scene
            // needs one, or .transform on the null result throws.
            target = GameObject.FindGameObjectWithTag("car").transform;
        }

        // Update is called once per frame
        void LateUpdate()
        {
            // Early out if we don't have a target
            if (!target)
                return;

            // Calculate the current rotation angles
            var wantedRotationAngle = target.eulerAngles.y;
            var wantedHeight = target.position.y + height;

            // The camera's own yaw and height are the starting point, so damping carries over from
            // frame to frame.
            var currentRotationAngle = transform.eulerAngles.y;
            var currentHeight = transform.position.y;

            // Damp the rotation around the y-axis
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

            // Damp the height
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);


            // Convert the angle into a rotation
            var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

            // Set the position of the camera on the x-z plane to:
            // distance meters behind the target
            transform.position = target.position;
            // For example, a yaw of 90 degrees turns forward into (1,0,0), so distance 10 puts the
            // camera 10 units along -x from the target.
            transform.position -= currentRotation * Vector3.forward * distance;

            // Set the height of the camera
            transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);


            // Always look at the target
            transform.LookAt(target);
        }
    }
}
