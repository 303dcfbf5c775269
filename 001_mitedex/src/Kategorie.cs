/*
 * Plain data record for a category with a numeric Id and a Name that defaults to empty.
 */
namespace mitedex
{
    public class Kategorie
    {
        public int Id { get; set; }

        public string Name { get; set; } = "";
    }
}
