using System;

//...........Class Property Attribute


namespace valleLia.Config
{
    //Property is an Array
    [AttributeUsage(AttributeTargets.Property)]
    public class ArrayAttribute : Attribute
    {
        public ArrayAttribute()
        {

        }
    }

    //Property is an Detail information not Root
    [AttributeUsage(AttributeTargets.Property)]
    public class DetailAttribute : Attribute
    {
        public DetailAttribute()
        {
        }
    }

    //Property is only available in admin modus
    [AttributeUsage(AttributeTargets.Property)]
    public class AdminAttribute : Attribute
    {
        public AdminAttribute()
        {

        }
    }
}
