/*
 * Declares an empty internal class that has no members.
 */
namespace Projektmanagement.Klassen
    {
        class clsProjektphase
        {
        }
    }
