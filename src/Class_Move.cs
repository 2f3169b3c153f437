/*
 * Declares Class_Move, a class with no members.
 */
namespace MyProject
{
    public class Class_Move
    {
    }
}
