/*
 * Two form modes, Add = 1 and Update = 2; the default value 0 names neither.
 */
namespace welviRa
{
    public enum FormBtnType
    {
        Add = 1,
        Update = 2
    }
}
