// A caller of KLicenCommon: registers an aggregator as a bootstrapper would, then uses each job.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Caliburn.Micro;
using KLicenCommon;
using KLicenCommon.CustomAttribute;
using KLicenCommon.Messages;

var aggregator = new EventAggregator();
// The container resolves only IEventAggregator, to this instance; any other type or key gets null.
IoC.GetInstance = (type, key) => type == typeof(IEventAggregator) ? aggregator : null;
var printer = new Printer();
// Printer handles three message types, so one Subscribe routes each published message to the
// Handle overload that matches its type.
aggregator.Subscribe(printer);

foreach (string item in args) {
  Logger.Info(item, isPublish: true);
  aggregator.PublishOnUIThread(new AddMessage<string>(item));
}
// Guards args[0], which would throw on an empty argument list.
if (args.Length > 0) {
  aggregator.PublishOnUIThread(new UpdateMessage<string>(args[0].ToUpperInvariant()));
}

// Without arguments FirstOrDefault gives null, replaced here by an empty name; with the args alpha
// gamma, both lookups succeed, at 0 and at 1.
foreach (string name in new[] { args.FirstOrDefault() ?? "", "gamma" }) {
  Result<int> found = Find(name);
  Console.WriteLine(found.IsSuccessed ? $"found '{name}' at {found.Value}" : $"failed: {found.ErrorMessage}");
}

// Enum members are public static fields; dropping those marked ComboBoxHide leaves Info, Warn,
// Error.
var shown = typeof(Level).GetFields(BindingFlags.Public | BindingFlags.Static)
  .Where(field => !field.IsDefined(typeof(ComboBoxHideAttribute)))
  .Select(field => field.Name);
Console.WriteLine("combo box: " + string.Join(", ", shown));
Console.WriteLine("log: " + Path.Combine(AppContext.BaseDirectory, "Logs", "Admin.log"));

Result<int> Find(string name) {
  // IndexOf gives the first match or -1, so a repeated argument reports its first position.
  int index = Array.IndexOf(args, name);
  return index < 0 ? new Result<int>(false, $"'{name}' was not given") : new Result<int> { IsSuccessed = true, Value = index };
}

enum Level { Info, Warn, [ComboBoxHide] Debug, Error }

class Printer : IHandle<string>, IHandle<AddMessage<string>>, IHandle<UpdateMessage<string>> {
  public void Handle(string message) => Console.WriteLine($"logged and published: {message}");
  public void Handle(AddMessage<string> message) => Console.WriteLine($"added: {message.Value}");
  public void Handle(UpdateMessage<string> message) => Console.WriteLine($"updated: {message.Value}");
}
