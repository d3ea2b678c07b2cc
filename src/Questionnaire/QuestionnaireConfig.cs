/*
 * Keeps process-wide questionnaire settings in static fields, so every reader sees whatever value
 * was last assigned by any caller.
 */
using System;

namespace Questionnaire
{
    public class QuestionnaireConfig
    {
        private static string QUERSTIONNAIRE_SERVER_URL = "https://survey.gamehost.example/questionnaire/api";
        private static string QUERSTIONNAIRE_AUTO_CLOSE_URL = "https://static.gamehost.example/pages/closeWindow.html";

        /// <summary>
        /// Both fields start as empty strings and are not filled from the two constants above, so
        /// they stay empty until a caller sets them.
        /// </summary>
        private static string serverUrl = "";
        private static string autoCloseUrl = "";

        private static String gameId = "";
        private static String channel = "";
        private static String account = "";



        public static string ServerUrl { get => serverUrl; set => serverUrl = value; }
        public static string AutoCloseUrl { get => autoCloseUrl; set => autoCloseUrl = value; }
        public static string GameId { get => gameId; set => gameId = value; }
        public static string Channel { get => channel; set => channel = value; }
        public static string Account { get => account; set => account = value; }
    }
}
