/*
 * Static events let callers subscribe handlers that PluginHelper later invokes by name:
 * GetInformation asks the RetrieveInformation handlers for a named value, and RunHotkey passes a
 * name to the CallHotkey handlers. IHCtrl declares the members an implementer provides, taking
 * string-array parameters.
 */
using System.Runtime.CompilerServices;

namespace ZenbeDex.HotkeyControl
{
    public class PluginHelper
    {
        #region Events

        public delegate object InfoHandler(string InfoName);

        private static InfoHandler m_InfoE;
        public static event InfoHandler RetrieveInformation
        {
            // Synchronized on a static accessor locks the type itself, so concurrent subscribes
            // and unsubscribes cannot lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_InfoE += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_InfoE -= value;
            }
        }
        public delegate void CallHandler(string HotkeyName);

        private static CallHandler m_CallE;
        public static event CallHandler CallHotkey
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_CallE += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_CallE -= value;
            }
        }

        #endregion 

        public static void RunHotkey(string HotkeyName)
        {
            // At least one handler must be subscribed first; otherwise the field is null and the
            // call throws.
            m_CallE(HotkeyName);
        }

        public static object GetInformation(string InfoName)
        {
            // With several handlers subscribed, only the last one's return value is returned.
            return m_InfoE(InfoName);
        }
    }

    public interface IHCtrl
    {

        void Load(string[] pluginParam);

        /// <summary>
        /// Both arrays are passed by ref, so the implementer may replace them and the caller
        /// receives the new arrays.
        /// </summary>
        void ConfigPlugin(ref string[] hotkeyParam, ref string[] pluginParam);

        string Display(string[] hotkeyParam);

        void Run(string[] hotkeyParam);

        void UnLoad();
    }

}
