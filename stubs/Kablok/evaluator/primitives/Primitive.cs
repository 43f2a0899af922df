// A replacement, written for this project, for the Kablok runtime's primitives: functions written
// in .NET, known to program text by the name their ToString gives.
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator.primitives
{
    public abstract class Primitive : Atom
    {
        public virtual Flowable apply(Compound arguments, Flowable expression) { return KStream.theEmptyStream; }
        public virtual int getNumberParameters() { return 0; }
        public virtual int getNumberOptionalParameters() { return 0; }
    }
}
