/*
 * Wraps one value of type T, fixed by the private setter.
 */
namespace KLicenCommon.Messages {
  public class UpdateMessage<T> {

    public UpdateMessage(T value) {
      Value = value;
    }

    public T Value {
      get;
      private set;
    }
  }
}
