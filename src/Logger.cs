/*
 * Wraps one log4net logger named "Admin", configured once in the static constructor from
 * Log4Net.config beside the executable. Each level method writes to that logger and, when asked,
 * also forwards the message text through the Caliburn.Micro event aggregator.
 */
using log4net;
using Caliburn.Micro;
using System;
using System.IO;

namespace KLicenCommon {
  public static class Logger {

    private static log4net.ILog _logger;

    static Logger() {
      // ConfigureAndWatch also reloads the settings whenever the config file changes.
      log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(AppDomain.CurrentDomain.BaseDirectory + "Log4Net.config"));

      _logger = log4net.LogManager.GetLogger("Admin");
    }

    public static void Error(object message, bool isPublish = false) {
      _logger.Error(message);

      if (isPublish) {
        Publish(message.ToString());
      }
    }
    public static void Warn(object message, bool isPublish = false) {
      _logger.Warn(message);

      if (isPublish) {
        Publish(message.ToString());
      }
    }
    public static void Debug(object message, bool isPublish = false) {
      _logger.Debug(message);

      if (isPublish) {
        Publish(message.ToString());
      }
    }
    public static void Info(object message, bool isPublish = false) {
      _logger.Info(message);

      if (isPublish) {
        Publish(message.ToString());
      }
    }

    /// <summary>
    /// Only the plain string is published, so subscribers must handle string messages.
    /// </summary>
    public static void Publish(string message) {
      // When the container resolves no aggregator, publishing is silently skipped.
      IEventAggregator manager = IoC.Get<IEventAggregator>();

      // type에 무관하게 string 보냄
      if (manager != null) {
        manager.PublishOnUIThread(message);
      }
    }
  }
}
