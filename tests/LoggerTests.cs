/*
 * Checks the static Logger two ways: by reading lines back from Logs/Admin.log under the base
 * directory, and by strings delivered to this class, which subscribes itself as a string handler.
 * Each test logs a fresh Guid so that its line is unique in the shared log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Caliburn.Micro;
using KLicenCommon;
using Xunit;

// One class, since IoC and the logger are static: xunit runs its tests one at a time.
public class LoggerTests : IHandle<string> {

  private string _received;

  void IHandle<string>.Handle(string message) {
    _received = message;
  }

  private static string LoggedLine(string text) {
    string path = Path.Combine(AppContext.BaseDirectory, "Logs", "Admin.log");
    // FileShare.ReadWrite lets the file open while another handle still has it open for writing.
    using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) {
      // Single throws unless exactly one line holds the text; TrimEnd strips the CR that CRLF
      // endings leave after splitting on the line feed.
      return reader.ReadToEnd().Split('\n').Single(line => line.Contains(text)).TrimEnd('\r');
    }
  }

  [Theory]
  [InlineData("ERROR")]
  [InlineData("WARN")]
  [InlineData("DEBUG")]
  [InlineData("INFO")]
  public void EachLevelWritesItsLineToTheAdminLog(string level) {
    var write = new Dictionary<string, Action<object, bool>> {
      ["ERROR"] = Logger.Error, ["WARN"] = Logger.Warn, ["DEBUG"] = Logger.Debug, ["INFO"] = Logger.Info
    }[level];
    string text = Guid.NewGuid().ToString();

    write(text, false);

    // The -5 alignment pads to five characters, so INFO expects " INFO  " with two spaces before
    // the text.
    Assert.EndsWith($" {level,-5} {text}", LoggedLine(text));
  }

  [Fact]
  public void IsPublishHandsTheTextToSubscribersOfTheRegisteredAggregator() {
    var aggregator = new EventAggregator();
    aggregator.Subscribe(this);
    IoC.GetInstance = (type, key) => type == typeof(IEventAggregator) ? aggregator : null;
    string text = Guid.NewGuid().ToString();

    Logger.Warn(text, isPublish: true);

    Assert.Equal(text, _received);
  }

  [Fact]
  public void PublishIsSkippedButTheLogWrittenWhenTheContainerGivesNoAggregator() {
    IoC.GetInstance = (type, key) => null;
    string text = Guid.NewGuid().ToString();

    Logger.Error(text, isPublish: true);

    Assert.EndsWith($" ERROR {text}", LoggedLine(text));
  }
}
