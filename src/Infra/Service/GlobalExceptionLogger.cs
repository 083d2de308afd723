/*
 * Hooks unhandled exceptions for the process. Exceptions on the UI thread are appended to a log
 * file and shown in an error box, while other unhandled ones are only logged.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Facilities.classes;

namespace Infra.Service
{
    public static class GlobalExceptionLogger
    {
        private static bool ligado;

        public static void WireOnce()
        {
            // Without this flag, repeated calls would add duplicate handlers and log each error
            // more than once.
            if (ligado) return;
            ligado = true;
            Application.ThreadException += (s, e) => { Registra(e.Exception); MessageFacilities.ShowException(e.Exception); };
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Registra(e.ExceptionObject);
        }

        /// <summary>
        /// CreateDirectory makes sure the local application data folder exists. Each entry is the
        /// local time followed by the error's text, appended to GerenteGlobal.log.
        /// </summary>
        private static void Registra(object erro) => File.AppendAllText(Path.Combine(Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName, "GerenteGlobal.log"), DateTime.Now + " " + erro + Environment.NewLine);
    }
}
