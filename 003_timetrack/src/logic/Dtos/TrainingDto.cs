/*
 * Maps a Training row: one named training of one employee on DateTraining, which defaults to
 * SharedUtils.GetMinimunDate until set.
 */
namespace time.track.logic.Dtos;

[TableName("Training")]
public class TrainingDto
{
    [Key]
    public Guid IdTraining { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public string Name { get; set; } = string.Empty;
    public DateTime DateTraining { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
