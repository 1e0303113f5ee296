/*
 * Wraps one value of type T, fixed by the private setter.
 */
namespace KLicenCommon.Messages {
  public class AddMessage<T> {

    public AddMessage(T value) {
      Value = value;
    }

    public T Value {
      get;
      private set;
    }
  }
}
