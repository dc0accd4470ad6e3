/*
 * Static access point to shared services. The event and windows services are created on first
 * access. Logging starts as a text-writer logger over a DebugTextWriter and can be replaced.
 * Startup settings are stored through InitStarupSettins, and all of this state sits in static
 * fields shared by every caller.
 */
using System;
using CaltaFen.ROL.XBRL.Core.Util;

namespace CaltaFen.ROL.XBRL.Core.Services
{
    public class ServiceManager
    {
        public void InitStarupSettins(IStartupSettings startupSettings)
        {
            // StartupSettings reads null until a call here with a non-null value succeeds.
            if (null ==startupSettings )
                throw new ArgumentNullException ("StartupSettings","初始化错误");
            // The method is called on an instance but writes the static field, so a second call
            // replaces the settings for every caller.
            _startupSettings = startupSettings;
        }
        private static IStartupSettings _startupSettings =null;
        public static IStartupSettings StartupSettings
        {
            get { return _startupSettings; }
        }

        private static IEventService _eventService = null;
        public static IEventService EventService 
        {
            get {
                // The first get creates the instance, and later gets return that same object.
                if (null == _eventService)
                    _eventService = new EventService ();
                return _eventService; }
        }


        private static ILoggingService loggingService = new TextWriterLoggingService(new DebugTextWriter());

        
        public static ILoggingService LoggingService
        {
            get { return loggingService; }
            set {
                // Null is refused, so LoggingService never returns null.
                if (value == null) throw new ArgumentNullException();
                loggingService = value; }
        }

        private static IWindowsService _windowsService = null;
        public static IWindowsService WindowsService
        {
            get { 
                if(null==_windowsService)
                    _windowsService=new WindowsService ();
                return _windowsService;
            }
        }
    }
}
