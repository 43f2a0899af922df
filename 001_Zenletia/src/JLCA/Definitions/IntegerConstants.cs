/*
 * Supplies fifteen shared IntegerAtom values, 0 through 14, each created once when the class is
 * first initialized, so BootstrapFile binds the same atom object under several keyword names.
 */
namespace Zenletia.JLCA.Definitions
{
    using IntegerAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom;
    
    public class IntegerConstants
    {
        /// <summary>
        /// BootstrapFile binds IntegerZero to access-private, public and unresolved. Reassigning
        /// this field before initialize runs therefore changes all three codes together.
        /// </summary>
        public static IntegerAtom IntegerZero = new IntegerAtom(0L);
        public static IntegerAtom IntegerOne = new IntegerAtom(1L);
        public static IntegerAtom IntegerTwo = new IntegerAtom(2L);
        public static IntegerAtom IntegerThree = new IntegerAtom(3L);
        public static IntegerAtom IntegerFour = new IntegerAtom(4L);
        public static IntegerAtom IntegerFive = new IntegerAtom(5L);
        public static IntegerAtom IntegerSix = new IntegerAtom(6L);
        public static IntegerAtom IntegerSeven = new IntegerAtom(7L);
        public static IntegerAtom IntegerEight = new IntegerAtom(8L);
        public static IntegerAtom IntegerNine = new IntegerAtom(9L);
        public static IntegerAtom IntegerTen = new IntegerAtom(10L);
        public static IntegerAtom IntegerEleven = new IntegerAtom(11L);
        public static IntegerAtom IntegerTwelve = new IntegerAtom(12L);
        /// <summary>
        /// IntegerThirteen serves continue, null-type and last-primitive alike.
        /// </summary>
        public static IntegerAtom IntegerThirteen = new IntegerAtom(13L);
        public static IntegerAtom IntegerFourteen = new IntegerAtom(14L);
    }
}
