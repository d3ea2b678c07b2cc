/*
 * Moves keyboard focus among the InputFields under this object when Tab is pressed. Start caches
 * the event system and the child fields once, and each Tab press in Update finds the selected
 * field and activates the next one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
namespace RalmeRel
{
    public class TabInput : MonoBehaviour
    {
        private UnityEngine.EventSystems.EventSystem system;
        private InputField[] inputArray;
        private int index = 0;
        void Start()
        {
            system = UnityEngine.EventSystems.EventSystem.current;
            inputArray = GetComponentsInChildren<InputField>();
        }
        void Update()
        {
            if (!Input.GetKeyDown(KeyCode.Tab) || inputArray.Length == 0)
                return;
            // Tab moves from the selected field (else the last one moved to) to the next, wrapping round.
            for (int i = 0; i < inputArray.Length; i++)
                if (system != null && inputArray[i].gameObject == system.currentSelectedGameObject)
                    index = i;
            // With three fields and the second selected (index 1), focus goes to index 2; from
            // index 2 it wraps to 0.
            index = (index + 1) % inputArray.Length;
            inputArray[index].ActivateInputField();
        }
    }
}
