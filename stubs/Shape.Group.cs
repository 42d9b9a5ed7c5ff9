// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

public partial class Shapes
{
    /// <summary>msoGroup.</summary>
    public const int MsoGroup = 6;

    /// <summary>The shapes at 1-based indexes, taken together.</summary>
    public ShapeRange Range(int[] Index) => new(this, Index.Select(Item).ToList());
}

/// <summary>
/// Shapes of one collection taken together, such as the members to group.
/// </summary>
public class ShapeRange : ComCollection<Shape>
{
    private readonly Shapes shapes;

    internal ShapeRange(Shapes shapes, List<Shape> members)
    {
        this.shapes = shapes;
        Items = members;
    }

    /// <summary>Puts one group shape, holding the members, in the z-order place of the topmost member.</summary>
    public Shape Group()
    {
        var members = Items.Distinct().OrderBy(shapes.Items.IndexOf).ToList();
        if (members.Count < 2)
            throw new InvalidOperationException("A group needs at least two shapes.");
        var place = shapes.Items.IndexOf(members[^1]) - (members.Count - 1);
        var group = new Shape
        {
            Type = Shapes.MsoGroup,
            Left = members.Min(s => s.Left),
            Top = members.Min(s => s.Top),
            Width = members.Max(s => s.Left + s.Width) - members.Min(s => s.Left),
            Height = members.Max(s => s.Top + s.Height) - members.Min(s => s.Top),
            GroupItems = new Shapes { Items = members },
        };
        shapes.Items.RemoveAll(members.Contains);
        shapes.Add(group, "Group");
        shapes.Items.Remove(group);
        shapes.Items.Insert(place, group);
        group.GroupItems.Attach(group);
        return group;
    }
}

public partial class Shape
{
    /// <summary>The members of a group shape; null for other shapes.</summary>
    public Shapes? GroupItems { get; set; }

    /// <summary>Puts a group's members back in the group's z-order place, in place of the group; the group's animation effects go with it.</summary>
    public ShapeRange Ungroup()
    {
        if (GroupItems == null)
            throw new InvalidOperationException($"{Name} is not a group.");
        var shapes = Owner!;
        var members = GroupItems.Items;
        var place = shapes.Items.IndexOf(this);
        shapes.Items.RemoveAt(place);
        (shapes.Parent as Slide)?.TimeLine.MainSequence.Items.RemoveAll(effect => effect.Shape == this);
        shapes.Items.InsertRange(place, members);
        foreach (var member in members)
            member.Attach(shapes);
        GroupItems = null;
        return new ShapeRange(shapes, members);
    }

    partial void AttachParts() => GroupItems?.Attach(this);

    /// <summary>
    /// Moves and scales a group's members from its geometry to a new one; not while a saved file is
    /// read, when the group has no owner yet.
    /// </summary>
    private void Fit(float newLeft, float newTop, float newWidth, float newHeight)
    {
        if (GroupItems == null || Owner == null)
            return;
        float scaleX = width == 0 ? 1 : newWidth / width, scaleY = height == 0 ? 1 : newHeight / height;
        foreach (var member in GroupItems.Items)
        {
            member.Left = newLeft + (member.Left - left) * scaleX;
            member.Top = newTop + (member.Top - top) * scaleY;
            member.Width *= scaleX;
            member.Height *= scaleY;
        }
    }
}
