using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;

namespace Zenletia.JLCA.Definitions
{
    /// <summary>
    /// Empty primitive hook that BootstrapFile.initialize calls before the keyword bindings.
    /// </summary>
    public class m15394
    {
        public static void initializeprimitives(Environment env)
        {
        }
    }

    /// <summary>
    /// Constructor of one source modifier, a value of the vj-modifier type. It is installed under
    /// the modifier's "$" marker, and the rules call it with no arguments, e.g. ($static), so only
    /// the empty argument list matches. It defines no methods.
    /// </summary>
    public class ModifierConstructor : TypeConstructor
    {
        public static Flowable Install(ModifierConstructor constructor, SymbolAtom functor, Environment env)
        {
            env.declareType(KeywordSymbols.VjModifierKeyword);
            return env.defineVariable(functor, constructor);
        }

        public override void execbody(Environment env, Globals globals)
        {
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil)
                return frame;
            else
                return KStream.theEmptyStream;
        }

        public ModifierConstructor(SymbolAtom functor, Environment e, Globals g) : base(functor)
        {
            env = e;
            globals = g;
            type = KeywordSymbols.VjModifierKeyword;
            e.defineVariable(KeywordSymbols.VjModifierKeyword, this);
        }
    }

    public class DefaultAccessModifier : ModifierConstructor
    {
        public static Flowable m15450(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new DefaultAccessModifier(functor, env, globals), functor, env);
        }

        public DefaultAccessModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class ArrayModifier : ModifierConstructor
    {
        public static Flowable m15470(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new ArrayModifier(functor, env, globals), functor, env);
        }

        public ArrayModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class PublicModifier : ModifierConstructor
    {
        public static Flowable m15484(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new PublicModifier(functor, env, globals), functor, env);
        }

        public PublicModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class ProtectedModifier : ModifierConstructor
    {
        public static Flowable z115497(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new ProtectedModifier(functor, env, globals), functor, env);
        }

        public ProtectedModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class ProtectedOverridedModifier : ModifierConstructor
    {
        public static Flowable z115513(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new ProtectedOverridedModifier(functor, env, globals), functor, env);
        }

        public ProtectedOverridedModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class PrivateModifier : ModifierConstructor
    {
        public static Flowable z115525(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new PrivateModifier(functor, env, globals), functor, env);
        }

        public PrivateModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class FinalModifier : ModifierConstructor
    {
        public static Flowable m15538(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new FinalModifier(functor, env, globals), functor, env);
        }

        public FinalModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class AbstractModifier : ModifierConstructor
    {
        public static Flowable m15570(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new AbstractModifier(functor, env, globals), functor, env);
        }

        public AbstractModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class ConstModifier : ModifierConstructor
    {
        public static Flowable m15596(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new ConstModifier(functor, env, globals), functor, env);
        }

        public ConstModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class TransientModifier : ModifierConstructor
    {
        public static Flowable z115609(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new TransientModifier(functor, env, globals), functor, env);
        }

        public TransientModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class VolatileModifier : ModifierConstructor
    {
        public static Flowable m15622(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new VolatileModifier(functor, env, globals), functor, env);
        }

        public VolatileModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class NativeModifier : ModifierConstructor
    {
        public static Flowable m15638(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new NativeModifier(functor, env, globals), functor, env);
        }

        public NativeModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class StaticModifier : ModifierConstructor
    {
        public static Flowable m15658(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new StaticModifier(functor, env, globals), functor, env);
        }

        public StaticModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class SynchronizedModifier : ModifierConstructor
    {
        public static Flowable m15678(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new SynchronizedModifier(functor, env, globals), functor, env);
        }

        public SynchronizedModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class ShadowsModifier : ModifierConstructor
    {
        public static Flowable z115691(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new ShadowsModifier(functor, env, globals), functor, env);
        }

        public ShadowsModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class OverridesModifier : ModifierConstructor
    {
        public static Flowable m15708(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new OverridesModifier(functor, env, globals), functor, env);
        }

        public OverridesModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class VirtualModifier : ModifierConstructor
    {
        public static Flowable z115725(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new VirtualModifier(functor, env, globals), functor, env);
        }

        public VirtualModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class OverloadsModifier : ModifierConstructor
    {
        public static Flowable m15742(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new OverloadsModifier(functor, env, globals), functor, env);
        }

        public OverloadsModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class DelegateModifier : ModifierConstructor
    {
        public static Flowable m15758(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new DelegateModifier(functor, env, globals), functor, env);
        }

        public DelegateModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class NoBodyModifier : ModifierConstructor
    {
        public static Flowable z115771(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new NoBodyModifier(functor, env, globals), functor, env);
        }

        public NoBodyModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }

    public class ReadonlyModifier : ModifierConstructor
    {
        public static Flowable m15784(SymbolAtom functor, Environment env, Globals globals)
        {
            return Install(new ReadonlyModifier(functor, env, globals), functor, env);
        }

        public ReadonlyModifier(SymbolAtom functor, Environment e, Globals g) : base(functor, e, g)
        {
        }
    }
}
