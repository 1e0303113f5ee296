/*
 * Two result wrappers report a success flag, optional error text and an integer Tag, and the
 * generic one also carries a Value of type T. Setters are public, so constructors only choose
 * starting values. Any field left out keeps its default: false, null, 0 or default(T).
 */
namespace KLicenCommon {
  public class Result {

    /// <summary>
    /// IsSuccessed stays false here, so a new Result reads as failure until it is set.
    /// </summary>
    public Result() {

    }
    public Result(bool isSuccessed) {
      IsSuccessed = isSuccessed;
    }
    public Result(bool isSuccessed, int tag) {
      IsSuccessed = isSuccessed;
      Tag = tag;
    }
    public Result(bool isSuccessed, string errorMessage) {
      IsSuccessed = isSuccessed;
      ErrorMessage = errorMessage;
    }
    public Result(bool isSuccessed, string errorMessage, int tag) {
      IsSuccessed = isSuccessed;
      ErrorMessage = errorMessage;
      Tag = tag;
    }

    public bool IsSuccessed { get; set; }
    public string ErrorMessage { get; set; }

    public int Tag { get; set; }
  }

  public class Result<T> {

    public Result() {

    }
    public Result(bool isSuccessed) {
      IsSuccessed = isSuccessed;
    }
    public Result(bool isSuccessed, int tag) {
      IsSuccessed = isSuccessed;
      Tag = tag;
    }
    public Result(bool isSuccessed, string errorMessage) {
      IsSuccessed = isSuccessed;
      ErrorMessage = errorMessage;
    }
    public Result(bool isSuccessed, string errorMessage, int tag) {
      IsSuccessed = isSuccessed;
      ErrorMessage = errorMessage;
      Tag = tag;
    }
    /// <summary>
    /// With T as string, new Result&lt;string&gt;(true, "x") binds to the errorMessage overload,
    /// not this one, because the non-generic parameter type wins. With T as int, the tag overload
    /// wins in the same way.
    /// </summary>
    public Result(bool isSuccessed, T value) {
      IsSuccessed = isSuccessed;
      Value = value;
    }
    public Result(bool isSuccessed, T value, int tag) {
      IsSuccessed = isSuccessed;
      Value = value;
      Tag = tag;
    }

    public bool IsSuccessed { get; set; }
    public string ErrorMessage { get; set; }

    public int Tag { get; set; }

    public T Value { get; set; }
  }
}
