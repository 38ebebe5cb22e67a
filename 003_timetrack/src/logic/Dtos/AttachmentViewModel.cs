/*
 * Plain data holder for one attachment: an identifier, a file name, its size, its type and a URL.
 */
namespace time.track.logic.Dtos;

public class AttachmentViewModel
{
    public string Id { get; set; }
    public string FileName { get; set; }
    public long FileSize { get; set; }
    public string FileType { get; set; }
    public string FileUrl { get; set; }
}
