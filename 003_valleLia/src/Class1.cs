/*
 * Declares an empty public class in the valleLia namespace.
 */
namespace valleLia
{
    public class Class1
    {
    }
}
