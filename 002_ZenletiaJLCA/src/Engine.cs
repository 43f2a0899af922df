/*
 * Wraps an evaluator in a COM object. The constructor initializes the evaluator, loads the maps
 * assembly and registers the evaluator with MapManager. Eval forwards each string to it and, on
 * failure, saves the error text for GetFatalErrorString before rethrowing.
 */
using System;
using System.Runtime.InteropServices;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Evaluator;
namespace Zenletia.JLCA
{
    [Guid("875FC86A-4AC3-4f72-BE01-539401AF4472")]
    [ProgId("Zenletia.JConvert.Kablok.Engine")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class Engine : _Engine
    {
        private mainclass m_evaluator;
        /// <summary>
        /// Stays null until an Eval fails; a later successful Eval does not clear it, so it keeps
        /// the most recent failure.
        /// </summary>
        private string m_strFatalErrorString = null;
        private void Log(string str)
        {
        }
        public Engine()
        {
            m_evaluator = new mainclass();
            m_evaluator.initialize();
            MapManager.LoadVJMapsAssembly();
            MapManager.SetMain(m_evaluator);
        }
        #region _Engine Members
        public string GetFatalErrorString()
        {
            return m_strFatalErrorString;
        }
        public void Eval(string strEval)
        {
            this.Log("Start Eval");
            
            try
            {
                m_evaluator.evaluate(strEval);
            }
            catch (Exception e)
            {
                // Message and stack trace are joined with no separator.
                m_strFatalErrorString = e.Message + e.StackTrace;
                throw e;
            }
            
            this.Log("End Eval");
        }
        #endregion
    }
    #region _Engine Interface
    /// <summary>
    /// COM clients bind to this interface, because Engine exposes no class interface of its own.
    /// </summary>
    [Guid("CAE2A09E-9A04-4966-91F7-927C591517A9")]
    [ComVisible(true)]
    public interface _Engine
    {
        void Eval(string strEval);
        string GetFatalErrorString();
    }
    #endregion
}
