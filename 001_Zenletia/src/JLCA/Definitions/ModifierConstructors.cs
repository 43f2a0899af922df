/*
 * Defines the constructors of the vj-modifier type and the trans closure they share. Each subclass
 * has a static entry (m15450, z115497 and so on) that makes an instance and hands it to Install,
 * and each overrides TargetFlags to map the target language and the context to flag symbols. When
 * a modifier form is evaluated, execbody defines trans as a ModifierTransClosure that holds the
 * constructor. That closure binds tl and tests it against vb7. It then asks the constructor's
 * TargetFlags and turns each symbol into a flag node by applying the variable of that name to no
 * arguments. A single node is returned as it is; zero or several are wrapped in a segment.
 */
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;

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
    /// the empty argument list matches. Its one method is trans (ModifierTransClosure), which the
    /// translation operator sends as ((trans m) tl context): `(-> modifiers 'class)` in the class
    /// declaration, 'method, 'field and 'interface elsewhere; each subclass gives its target flags.
    /// Written from what the rules send and read (no file held the bodies): the flags are those
    /// KeywordSymbols declares, one vb7 and one C# spelling where both exist (%shared/%static,
    /// %overrides/%override, %overridable/%virtual, %shadows/%new-modifier, %friend/%internal,
    /// %native/%extern, %mustinherit, %mustoverride, %notinheritable, %notoverridable/%sealed);
    /// the method rules test %shared, %static, %extern and %synchronized among a method's
    /// translated modifiers, and build flags as argument-free nodes such as (%static).
    /// </summary>
    public class ModifierConstructor : TypeConstructor
    {
        public static Flowable Install(ModifierConstructor constructor, SymbolAtom functor, Environment env)
        {
            // The type is declared again on every install, each time under the same vj-modifier
            // name, before the functor is bound to the constructor.
            env.declareType(KeywordSymbols.VjModifierKeyword);
            // The definition's Flowable is handed back rather than consumed here; callers such as
            // the directive initializers force results like this one with forceAllSolutions.
            return env.defineVariable(functor, constructor);
        }

        /// <summary>
        /// Runs per evaluation of the modifier form, so trans is defined in the environment it is
        /// given. The closure keeps this instance, so TargetFlags dispatches to the subclass's
        /// override.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            env.defineVariable(KeywordSymbols.TransKeyword, new ModifierTransClosure(this, env, globals));
        }

        /// <summary>
        /// The target flags of this modifier for the target language tl (vb7, or csharp for any
        /// other) in the given context (class, method, field, or another such as interface).
        /// None by default: the modifier is dropped.
        /// </summary>
        public virtual SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // An empty array makes BuildFlags apply segment to an empty list, so the modifier
            // yields an empty segment that adds no flag. ArrayModifier keeps this default.
            return new SymbolAtom[0];
        }

        /// <summary>
        /// Only the empty argument list succeeds, with an empty frame: ($static) matches, while
        /// ($static x) gives the empty stream and binds nothing.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil)
                return frame;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Besides naming the constructor after its functor, it marks the instance as a vj-modifier
        /// and defines that name to the instance in e. According to the module's comments, a name
        /// defined more than once keeps every clause, newest first.
        /// </summary>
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

        /// <summary>
        /// Package access: Friend in vb7, internal in C#.
        /// </summary>
        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // The context is ignored. With tl vb7 the result is (%friend); with tl csharp or any
            // other value it is (%internal).
            return new SymbolAtom[] { vb7 ? KeywordSymbols.FriendFlag : KeywordSymbols.InternalFlag };
        }
    }

    /// <summary>
    /// Without an override it has no target flag in any language or context, so the translated
    /// modifier list loses it.
    /// </summary>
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // Gives the same public flag for every language and every context.
            return new SymbolAtom[] { KeywordSymbols.PublicFlag };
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            return new SymbolAtom[] { KeywordSymbols.ProtectedFlag };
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

        /// <summary>
        /// The access of an overriding method; the rules pair it with ($overrides), which gives
        /// the override flag.
        /// </summary>
        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            return new SymbolAtom[] { KeywordSymbols.ProtectedFlag };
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            return new SymbolAtom[] { KeywordSymbols.PrivateFlag };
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

        /// <summary>
        /// A final class cannot be inherited, a final method overridden; a final field is
        /// read-only; elsewhere it is dropped.
        /// </summary>
        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // Only one of these equalp tests can hold for a given context symbol. For example,
            // 'field gives (%readonly) in both languages, C# gives sealed for both a class and a
            // method, and 'interface falls through to no flag.
            if (context.equalp(KeywordSymbols.ClassKeyword))
                return new SymbolAtom[] { vb7 ? KeywordSymbols.NotInheritableFlag : KeywordSymbols.SealedFlag };
            if (context.equalp(KeywordSymbols.MethodKeyword))
                return new SymbolAtom[] { vb7 ? KeywordSymbols.NotOverridableFlag : KeywordSymbols.SealedFlag };
            if (context.equalp(KeywordSymbols.FieldKeyword))
                return new SymbolAtom[] { KeywordSymbols.ReadonlyFlag };
            return new SymbolAtom[0];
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

        /// <summary>
        /// An abstract class must be inherited, an abstract method overridden; elsewhere (an interface) it is dropped.
        /// </summary>
        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // Unlike FinalModifier it has no field case, so a field context is dropped too. C#
            // uses the abstract flag for both a class and a method.
            if (context.equalp(KeywordSymbols.ClassKeyword))
                return new SymbolAtom[] { vb7 ? KeywordSymbols.MustInheritFlag : KeywordSymbols.AbstractFlag };
            if (context.equalp(KeywordSymbols.MethodKeyword))
                return new SymbolAtom[] { vb7 ? KeywordSymbols.MustOverrideFlag : KeywordSymbols.AbstractFlag };
            return new SymbolAtom[0];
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // A constant keeps the same const flag in both languages, whatever the context.
            return new SymbolAtom[] { KeywordSymbols.ConstFlag };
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // The transient flag is passed through unchanged for both target languages.
            return new SymbolAtom[] { KeywordSymbols.TransientFlag };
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // The volatile flag is likewise the same in both languages and in every context.
            return new SymbolAtom[] { KeywordSymbols.VolatileFlag };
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

        /// <summary>
        /// The method rules look for %extern among a method's translated modifiers.
        /// </summary>
        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // With tl vb7 the flag stays %native. Any other target gives %extern, which is the
            // flag the method rules test for.
            return new SymbolAtom[] { vb7 ? KeywordSymbols.NativeFlag : KeywordSymbols.ExternFlag };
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

        /// <summary>
        /// The method rules look for %shared and for %static among a method's translated modifiers.
        /// </summary>
        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // Trace: tl csharp and context 'method give (%static); tl vb7 gives (%shared) in the
            // same context.
            return new SymbolAtom[] { vb7 ? KeywordSymbols.SharedFlag : KeywordSymbols.StaticFlag };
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // Gives one flag for both languages; the method rules test %synchronized among a
            // method's translated modifiers.
            return new SymbolAtom[] { KeywordSymbols.SynchronizedFlag };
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // vb7 spells hiding as %shadows and C# as %new-modifier; the context plays no part.
            return new SymbolAtom[] { vb7 ? KeywordSymbols.ShadowsFlag : KeywordSymbols.NewModifierFlag };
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // vb7 gets %overrides and C# %override; ProtectedOverridedModifier supplies only the
            // access flag that goes with it.
            return new SymbolAtom[] { vb7 ? KeywordSymbols.OverridesFlag : KeywordSymbols.OverrideFlag };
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // vb7 gets %overridable, any other target %virtual.
            return new SymbolAtom[] { vb7 ? KeywordSymbols.OverridableFlag : KeywordSymbols.VirtualFlag };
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

        /// <summary>
        /// C# has no such flag: dropped there.
        /// </summary>
        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // For C# the empty array leads BuildFlags to an empty segment, so nothing is emitted.
            return vb7 ? new SymbolAtom[] { KeywordSymbols.OverloadsFlag } : new SymbolAtom[0];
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // The delegate flag is the same for both targets.
            return new SymbolAtom[] { KeywordSymbols.DelegateFlag };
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // Passes the no-body flag through for both languages and every context.
            return new SymbolAtom[] { KeywordSymbols.NoBodyFlag };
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

        public override SymbolAtom[] TargetFlags(bool vb7, Sexp context)
        {
            // Gives the readonly flag in every context, including contexts where FinalModifier
            // would give none.
            return new SymbolAtom[] { KeywordSymbols.ReadonlyFlag };
        }
    }

    /// <summary>
    /// The trans method of a modifier. The translation operator sends it the target language
    /// and the context, ((trans m) tl context), and segment-flattens what the modifiers give: one
    /// flag node such as (%public), or a segment of the flag nodes when there are none or more.
    /// </summary>
    public class ModifierTransClosure : ClosureAtom
    {
        /// <summary>
        /// The constructor whose TargetFlags this closure asks. It is fixed at construction, so
        /// each closure answers for one modifier only.
        /// </summary>
        private ModifierConstructor modifier;

        public ModifierTransClosure(ModifierConstructor m, Environment env, Globals globals) : base(env)
        {
            modifier = m;
        }

        /// <summary>
        /// Exactly two arguments, the target language bound to tl and the context.
        /// </summary>
        public Flowable BindTransArguments(Compound exp, Environment env, Globals globals)
        {
            // Only the first argument is bound, as tl. The context is never bound; apply reads it
            // directly from args.cdr.car. For example, (csharp 'method) binds tl to csharp, while
            // (csharp) or three arguments give the empty stream.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr != Compound.nil && exp.cdr.cdr == Compound.nil)
                return frame.addBinding(new Binding(KeywordSymbols.TlKeyword, (Flowable)exp.car));
            return KStream.theEmptyStream;
        }

        public Flowable BuildFlags(Sexp context, Environment env, Globals globals)
        {
            // tl is looked up in the adjoined environment and only its first value is compared.
            // Any value other than vb7 counts as C#.
            SymbolAtom[] flags = modifier.TargetFlags(env.lookupVariable(KeywordSymbols.TlKeyword).getHead().equalp(KeywordSymbols.Vb7Keyword), context);
            // A single flag skips the segment, so the answer is the node itself, for example
            // (%public).
            if (flags.Length == 1)
                return env.lookupVariable(flags[0]).apply(Compound.nil, null, globals);
            // Builds the argument list back to front so the nodes keep TargetFlags' order: flags
            // [a, b] give (a b), which segment then receives as its arguments. With no flags the
            // list stays nil and segment gets no arguments.
            Flowable nodes = Compound.nil;
            for (int i = flags.Length - 1; i >= 0; i--)
                nodes = env.lookupVariable(flags[i]).apply(Compound.nil, null, globals).cross(Compound.consFunc, nodes);
            return env.lookupVariable(KeywordSymbols.SegmentKeyword).apply(nodes, null, globals);
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Binding must succeed before any flag is built; the frame's head is adjoined over the
            // closure's environment so tl is visible to BuildFlags.
            Flowable frame = BindTransArguments(args, env, globals);
            if (frame != KStream.theEmptyStream)
                return BuildFlags(args.cdr.car, env.adjoin((Frame)frame.getHead()), globals);
            // On a failed match, the call operator gets the empty stream, any other symbol is
            // returned as it is, and any other value raises an error carrying its text, or "Out of
            // the language" when it is null. BindingCallStream's apply handles a failed match the
            // same way.
            if (exp == KeywordSymbols.CallOperatorKeyword)
                return KStream.theEmptyStream;
            if (exp is SymbolAtom)
                return exp;
            throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
        }
    }
}
