using time.track.utils.Enums;

namespace time.track.logic.Dtos;

/// <summary>
/// Outcome of an operation: Success with Data, or ErrorType with ErrorMessage.
/// </summary>
public class ResultDto<T>
{
    public bool Success { get; set; } = false;
    public ErrorType ErrorType { get; set; }
    public string ErrorMessage { get; set; } = string.Empty;
    /// <summary>
    /// The object the operation produced; left unset when Success is false.
    /// </summary>
    public T Data { get; set; }
}
