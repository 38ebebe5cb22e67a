using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the Documents table. Rows with a path are employee documents; rows without one
    /// (Path null) are the identity document kinds offered for access.
    /// </summary>
    [TableName("Documents")]
    public class DocumentDto
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdEmployee { get; set; } = Guid.Empty;
        public Guid IdDocumentsType { get; set; } = Guid.Empty;
        public string Name { get; set; } = string.Empty;
        public string Path { get; set; }
        public DateTime ExpirationDate { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
