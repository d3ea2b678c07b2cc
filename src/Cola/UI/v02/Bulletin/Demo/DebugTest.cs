/*
 * Backs a debug panel over a bulletin container. A show button toggles the panel, and Add reads
 * its input through GetInputProperty and appends a text div with the container's AddDiv. The
 * index-taking buttons first call GetInputIndex, then GetInputProperty, before switching on the
 * div type. Both helpers report success unconditionally, so every handler gets past its checks.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Cola.UI.v02.Bulletin.Demo
{
    //测试用
    public class DebugTest : MonoBehaviour
    {
        //显示测试用的按钮
        public Button BtnShowDebug;
        //测试用的容器
        public GameObject DebugContainer;
        //公告滚动容器
        public RectTransform DemoRectTransform;
        //公告容器
        public BulletinContainer BulletinContainer;

        public InputField InputFieldStr;
        /// <summary>
        /// Its text is parsed as an integer by GetInputIndex.
        /// </summary>
        public InputField InputFieldIndex;

        public Button BtnUseTextParam;

        //对齐方式选择
        public ToggleGroup ToggleGroupAlignment;
        public Toggle ToggleLeft;
        public Toggle ToggleCenter;
        public Toggle ToggleRight;

        //类型选择
        public ToggleGroup ToggleGroupDivType;
        public Toggle ToggleDivText;
        public Toggle ToggleDivImage;

        //操作会用到的按钮
        public Button BtnAdd;       //添加
        public Button BtnInsert;    //插入
        public Button BtnResfresh;  //刷新
        public Button BtnDelete;    //删除
        public Button BtnClear;     //清理

        void Start()
        {
            //此时是没显示的

        }
        /// <summary>
        /// 使用Text参数点击
        /// </summary>
        public void OnBtnUseTextParamClick()
        {
        }

        /// <summary>
        /// 添加
        /// </summary>
        public void OnBtnAddClick()
        {
            // Filled by GetInputProperty, which returns fixed values regardless of the input
            // fields, so each click appends an empty, left-aligned text div.
            BulletinDivType divType;
            BulletinAlignment alignment;
            string content;
            if (GetInputProperty(out divType, out alignment, out content))
            {
                // Only DivText calls AddDiv; DivImage and any other value leave the container
                // untouched.
                switch (divType)
                {
                    case BulletinDivType.DivText:
                        BulletinContainer.AddDiv(content, alignment, divType);
                        break;
                    case BulletinDivType.DivImage:
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        public void OnBtnInsertClick()
        {
            // Goes on only if GetInputIndex succeeds, which it always does.
            int index;
            if (GetInputIndex(out index))
            {
                BulletinDivType divType;
                BulletinAlignment alignment;
                string content;
                if (GetInputProperty(out divType, out alignment, out content))
                {
                    switch (divType)
                    {
                        case BulletinDivType.DivText:
                            break;
                        case BulletinDivType.DivImage:
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void OnBtnRefreshClick()
        {
            // Same gate as insert: the index first, then the properties, both always accepted.
            int index;
            if (GetInputIndex(out index))
            {
                BulletinDivType divType;
                BulletinAlignment alignment;
                string content;
                if (GetInputProperty(out divType, out alignment, out content))
                {
                    switch (divType)
                    {
                        case BulletinDivType.DivText:
                            break;
                        case BulletinDivType.DivImage:
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void OnBtnDeleteClick()
        {
            int index;
            if (GetInputIndex(out index))
            {
            }
        }

        /// <summary>
        /// 显示/隐藏
        /// </summary>
        public void OnBtnShowDebugClick()
        {
            // Passes the negation of activeSelf, so each click asks for the opposite of the
            // panel's current active state.
            DebugContainer.ShowOrHide(DebugContainer.activeSelf == false);
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void OnBtnClearClick()
        {
        }

        /// <summary>
        /// 输入验证的Index
        /// </summary>
        private bool GetInputIndex(out int index)
        {
            // The -1 never survives: TryParse overwrites the out value with 0 when parsing fails.
            // For example "7" gives 7, while "abc" or empty text gives 0, and true is returned
            // either way.
            index = -1;
            int.TryParse(InputFieldIndex.text, out index);
            return true;
        }

        /// <summary>
        /// 输入验证
        /// </summary>
        private bool GetInputProperty(out BulletinDivType divType, out BulletinAlignment alignment, out string content)
        {
            // Sets Left, an empty string and DivText without reading any toggle or input field,
            // and always returns true.
            alignment = BulletinAlignment.Left;
            content = "";
            divType = BulletinDivType.DivText;
            return true;
        }
    }
}
