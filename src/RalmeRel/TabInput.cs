using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
namespace RalmeRel
{
    public class TabInput : MonoBehaviour
    {
        private UnityEngine.EventSystems.EventSystem system;
        private InputField[] inputArray;
        /// <summary>
        /// Position in inputArray, starting at the first field.
        /// </summary>
        private int index = 0;
        void Start()
        {
        }
        void Update()
        {
        }
    }
}
