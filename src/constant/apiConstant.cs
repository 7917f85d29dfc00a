/*
 * Declares an empty class in the constant namespace with no members.
 */
namespace examPrint.constant
{
    public class apiConstant
    {
    }
}
