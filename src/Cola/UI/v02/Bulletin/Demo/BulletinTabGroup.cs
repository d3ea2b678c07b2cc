using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Cola.UI.v02.Bulletin.Demo
{
    public class BulletinTabGroup : ToggleGroup
    {
        public Toggle TempleteToggle;
        public BulletinContainer bulletin;
        public List<Toggle> toggleList;
        private int nSelected;

        private Toggle currentToggle = null;

        protected override void Start()
        {
            //对此进行初始化
            ClearToggle();
            allowSwitchOff = false;
        }

        /// <summary>
        /// 根据公告数量重置
        /// </summary>
        public void ResetCount(int count)
        {
            if (toggleList.Count < count)
            {
                var cloneCount = count - toggleList.Count;
                for (int i = 0; i < cloneCount; i++)
                {
                    var tempToggle = CloneToggle();
                    toggleList.Add(tempToggle);
                }
            }

            for (var iter = 0; iter < toggleList.Count; iter++)
            {
                if (iter < count)
                {
                    toggleList[iter].ShowOrHide(true);
                    if (iter == 0)
                    {
                        toggleList[iter].isOn = true;
                        currentToggle = toggleList[iter];
                        nSelected = iter;
                    }
                }
                else
                {
                    toggleList[iter].ShowOrHide(false);
                }

            }
        }

        /// <summary>
        /// 初始化
        /// </summary>

        public void ClearToggle()
        {
            toggleList = new List<Toggle>();
            toggleList.Add(TempleteToggle);
            TempleteToggle.ShowOrHide(false);
            TempleteToggle.onValueChanged.AddListener(v => OnToggleValueChanged(0));
        }

        /// <summary>
        /// 克隆一个Toggle
        /// </summary>
        private Toggle CloneToggle()
        {
            if (toggleList.Count < 1)
                return null;
            GameObject newToggle = UnityEngine.Object.Instantiate(TempleteToggle.gameObject);
            newToggle.transform.SetParent(TempleteToggle.transform.parent);
            newToggle.gameObject.ShowOrHide(false);
            var toggle = newToggle.GetComponent<Toggle>();

            Toggle lastToggle = toggleList[toggleList.Count - 1];
#if UNITY_2019_4_0 || UNITY_2019_5_0 || UNITY_5_6_4 || UNITY_2018_0 || UNITY_2018_1 || UNITY_2018_2
            var width = (lastToggle.transform as RectTransform).sizeDelta.x;
#else
            var width = (lastToggle.transform as RectTransform).rect.width;
#endif
            ((RectTransform)toggle.transform).localPosition = new Vector3(((RectTransform)lastToggle.transform).localPosition.x + width + 10, ((RectTransform)lastToggle.transform).localPosition.y, TempleteToggle.transform.localPosition.z);

            //把toggle加进去
            int index = toggleList.Count;
            toggle.onValueChanged.AddListener((value) => { this.OnToggleValueChanged(index); });
            toggle.group = this;
            return toggle;
        }

        private void OnToggleValueChanged(int index)
        {
            Debug.Log("clear" + index);
            BulletinDemoMain.FillContainer(bulletin);
            var tempToggle = toggleList[index];
            if (tempToggle)
            {
                nSelected = index;
                bulletin.ShowByIndex(nSelected);
            }
        }
    }
}
