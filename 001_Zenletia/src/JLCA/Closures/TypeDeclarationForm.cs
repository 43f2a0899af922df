/*
 * Installs a type constructor for CMemberType. InstallType declares the type on env, then defines
 * the given functor as a new TypeDeclarationForm, whose constructor also binds CMemberType to
 * itself in the same environment. execbody defines six accessor names, each bound by index to an
 * IndexedSymbolForm or PositionalSlotForm closure. match binds PThis to a single argument; PThis
 * is the name the closure classes in this document read from their environment.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;


namespace Zenletia.JLCA.Closures
{
    public class TypeDeclarationForm : TypeConstructor
    {

        public static Flowable InstallType(SymbolAtom functor, Environment env, Globals globals)
        {
            // declareType runs before the constructor, which then defines CMemberType as a
            // variable in the same env.
            env.declareType(SymbolNames.CMemberType);
            return (Flowable)env.defineVariable(
                            functor,
                            (Flowable)new TypeDeclarationForm(env, globals));
        }

        #region constructors

        public TypeDeclarationForm(Environment e, Globals g)
            : base(SymbolNames.CMemberTypeTag)
        {
            env = e;
            globals = g;
            type = SymbolNames.CMemberType;
            // The instance becomes reachable under CMemberType as well as under the functor that
            // InstallType binds.
            e.defineVariable(SymbolNames.CMemberType, (Flowable)this);
        }

        public override
            void execbody(Environment env, Globals globals)
        {
            // The integer selects the closure inside each form. GetCompleteName, GetPath, GetType
            // and GetClassType use ids 0 to 3. IsInClass and IsInInterface use ids 0 and 1.
            env.defineVariable(
                            SymbolNames.GetCompleteName,
                            (Flowable)new IndexedSymbolForm(0, env, globals));
            env.defineVariable(
                            SymbolNames.GetPath,
                            (Flowable)new IndexedSymbolForm(1, env, globals));
            env.defineVariable(
                            SymbolNames.GetType,
                            (Flowable)new IndexedSymbolForm(2, env, globals));
            env.defineVariable(
                            SymbolNames.GetClassType,
                            (Flowable)new IndexedSymbolForm(3, env, globals));
            env.defineVariable(
                            SymbolNames.IsInClass,
                            (Flowable)new PositionalSlotForm(0, env, globals));
            env.defineVariable(
                            SymbolNames.IsInInterface,
                            (Flowable)new PositionalSlotForm(1, env, globals));
        }
        #endregion

        public override
            Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = (Frame)PairFrame.nil;
            // Requires exactly one argument. (n) binds PThis to n, while () or (n m) yields
            // theEmptyStream.
            if (exp != Compound.nil
                && exp.cdr == Compound.nil
                )
            {
                bindings = bindings.addBinding(new Binding(
                                SymbolNames.PThis, (Flowable)exp.car));

                return (Flowable)bindings;
            }

            return (Flowable)KStream.theEmptyStream;
        }
    }
}
