// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

/// <summary>
/// A collection indexed from 1, as the object model's collections are.
/// </summary>
public class ComCollection<T>
{
    /// <summary>The members, in order; kept for the saved file.</summary>
    public List<T> Items { get; set; } = [];

    /// <summary>The number of members.</summary>
    [JsonIgnore]
    public int Count => Items.Count;

    /// <summary>The member at a 1-based index.</summary>
    [JsonIgnore]
    [System.Runtime.CompilerServices.IndexerName("ItemAt")]
    public T this[int index] => Item(index);

    /// <summary>The member at a 1-based index.</summary>
    public T Item(int index)
    {
        if (index < 1 || index > Items.Count)
            throw new ArgumentOutOfRangeException(nameof(index), $"The index into the specified collection is out of bounds ({index} of {Items.Count}).");
        return Items[index - 1];
    }
}
