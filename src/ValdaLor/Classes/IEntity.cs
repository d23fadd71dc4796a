/*
 * Contract for entities with a readable and writable integer ID and Name.
 */
namespace ValdaLor.Classes
{
    public interface IEntity
    {
        int ID { set; get; }
        string Name { set; get; }
    }
}
