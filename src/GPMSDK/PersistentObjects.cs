/*
 * Holds one Action per SDK event for callbacks that fired before the game could handle them, and
 * runs them later. Replay finds the slots by reflection over the class's public static fields, so
 * adding a new Action field needs no change to Replay.
 */
using System;
using System.Reflection;

namespace GPMSDK
{
    /// <summary>
    /// SDK callbacks that arrived while there was no Platform yet, one slot each; Replay runs and
    /// clears them, in the order declared (init before login before pay).
    /// </summary>
    public static class PersistentObjects
    {
        /// <summary>
        /// Assigning a slot replaces whatever is stored there. Adding with += combines delegates,
        /// and Replay then runs all of them in a single call.
        /// </summary>
        public static Action OnXGInitSuccess;
        public static Action OnXGInitFail;
        public static Action OnXGLoginSuccess;
        public static Action OnXGLoginFail;
        public static Action OnXGLoginCancel;
        public static Action OnXGLogoutSuccess;
        public static Action OnXGLogoutFail;
        public static Action OnXGPaySuccess;
        public static Action OnXGPayFail;
        public static Action OnXGPayCancel;
        public static Action OnXGPayOthers;
        public static Action OnXGPayProgress;
        public static Action OnXGExit;
        public static Action OnXGExchangeGiftCodeSuccess;
        public static Action OnXGExchangeGiftCodeFail;
        public static Action OnXGSendBindCaptchaSuccess;
        public static Action OnXGSendBindCaptchaFail;
        public static Action OnXGBindMobileSuccess;
        public static Action OnXGBindMobileFail;
        public static Action OnXGShareSuccess;
        public static Action OnXGShareFail;
        public static Action OnXGDoFreshQuestionnaire;
        public static Action OnXGDoFinishQuestionnaire;
        public static Action OnXGGetBindInfoByUid;
        public static Action OnXGGetBindInfoByMobile;
        public static Action OnXGPermissionSuccess;
        public static Action OnXGPermissionFail;
        public static Action onGetAnnounceSuccess;
        public static Action OnXGProductsInfo;
        public static Action OnXGLaunchGetInfoSuccess;
        public static Action OnXGLaunchBindAccountSuccess;
        public static Action OnXGLaunchBindAccountFail;
        public static Action OnXGLaunchUnBindAccountSuccess;
        public static Action OnXGLaunchUnBindAccountFail;
        public static Action OnXGGetIPRegionSuccess;
        public static Action OnXGGetIPRegionFail;
        public static Action OnXGFillAgeSuccess;
        public static Action OnXGFillAgeCancel;
        public static Action OnXGEnterGameStoreSuccess;
        public static Action OnXGEnterGameStoreFail;

        public static void Replay()
        {
            // Reflection returns every public static field. The as cast turns any field that is
            // not an Action into null, so such a field is skipped.
            foreach (FieldInfo field in typeof(PersistentObjects).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                Action action = field.GetValue(null) as Action;
                if (action != null)
                {
                    // The slot is cleared before the call, so an action runs only once even if it
                    // throws. If the action stores a new callback into the same slot, that
                    // callback survives until the next Replay. An exception stops the loop and
                    // leaves the later slots filled.
                    field.SetValue(null, null);
                    action();
                }
            }
        }
    }
}
