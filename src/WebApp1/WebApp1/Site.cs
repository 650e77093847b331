/*
 * Site record holding an integer Id and a Name, both overridable.
 */
namespace WebApp1
{
    public class Site
    {
        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
    }
}
