/*
 * Implements a callable closure that pulls one expression out of its arguments and rewrites it by
 * trying a fixed list of structural matches in order. Each match starts from an empty frame,
 * checks the expression's functor, binds its arguments to variable keys and may test some of them
 * with guard calls. The first match whose result is not KStream.theEmptyStream wins, and only its
 * first frame is adjoined to the environment. The chosen branch then builds its result by looking
 * up closures in that environment and applying them to cons lists. Steps that fan out over several
 * frames or guard answers resume lazily through call, keyed by the integer label given to each
 * GenericInternalFunction.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Extends ClosureAtom and overrides apply, the entry point, and call, which receives the
    /// values that a lazy flatmap hands back. The class has no fields of its own; each method works
    /// on its parameters and on the environment stored by the base.
    /// </summary>
    public class java_io_BufferedWriter_write : ClosureAtom
    {
        /// <summary>
        /// Passes env to the base constructor; apply later reads it back as this.env, the outer
        /// scope for binding the incoming arguments.
        /// </summary>
        public java_io_BufferedWriter_write(Environment env) : base(env)
        {

        }

        /// <summary>
        /// Entry point: binds args against key m20458 in an environment built on this.env, then
        /// hands that environment to z120961 for dispatch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // MUtils.mmpat gets the key, the raw argument list and the closure's own environment;
            // every later lookupVariable in this class starts from the Environment it returns.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, this.env);
            return z120961(env, globals);
        }
        /// <summary>
        /// Tries the match methods one by one in a fixed order, each against the same expression,
        /// and runs the body of the first one that does not return KStream.theEmptyStream. The
        /// order matters: an expression that fits several patterns gets the body of the earliest.
        /// Example: z120477(m20474(a, b), x) fails the first branch because m20962 binds x to
        /// z120521 and then finds no argument left. It fails the third branch the same way in
        /// z120995, and it reaches the fifth branch, which binds z120529 to x.
        /// </summary>
        public Flowable z120961(Environment env, Globals globals)
        {
            // Only the head of the value bound to m20458 is examined; any further values in that
            // stream take no part in the choice.
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
            Flowable b = null;
            // Every matcher except the last starts from this empty frame and adds its own bindings
            // to it; the last receives PairFrame.nil directly.
            Frame cframe = (Frame)PairFrame.nil;
            // First branch: functor z120477 with four arguments, the first an m20474 term of
            // exactly two arguments. For z120477(m20474(a, b), c, d, e) it binds m20470=a,
            // z120471=b, z120521=c, m20522=d and z120627=e, provided the guards on d and e pass.
            if ((b = z120977(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is adjoined, so when guards or flatmaps
                // produce several frames the later ones are dropped; the body then reads the bound
                // keys as ordinary variables.
                env = env.adjoin(b.getHead());
                // Delegated to m20978 because that body runs a separate call before it builds its
                // result.
                return m20978(env, globals);
            }
            else if ((b = z120991(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Second branch matched z120497 with exactly three arguments: the first bound to
                // z120521 without a guard, the second to m20522 and the third to z120627, both
                // tested by m20966 with z120967().
                env = env.adjoin(b.getHead());
                // Applies z120789 to a five-element list: Globals.FALSE, m20790 over three
                // zero-argument calls, the constant m13296, a z120793 result, and m20462 over
                // z151. The z120793 list holds one z120835 term per bound argument (z120521,
                // m20522, z120627, in that order). Each term is built from m20836(), z120837
                // applied to MUtils.theexecuting of a one-element list of m20838 with the bound
                // value, and a trailing item: z120839(m20462(m20840), m984) for z120521, and
                // m20494() for the other two.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120789).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20790).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120791).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20834).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20792).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120839).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20840).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m984).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20494).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20494).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z151).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((b = z121011(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Third branch: same shape as the first, z120477(m20474(a, b), c, d, e), except
                // that c must also pass the m20966 test against m20996(m880).
                env = env.adjoin(b.getHead());
                // Returns the value bound to z120507 as it is, without applying it.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
            }
            else if ((b = z121027(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Fourth branch: same shape as the second, z120497(c, d, e), except that c is also
                // tested by m20966 against m20996(m880).
                env = env.adjoin(b.getHead());
                // Applies m20498 to an empty argument list; no matched binding feeds into this
                // result.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Compound.nil, null, globals);
            }
            else if ((b = m21032(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Fifth branch: z120477 with exactly two arguments, an m20474 term of exactly two
                // arguments followed by one value bound to z120529, for example z120477(m20474(a,
                // b), x).
                env = env.adjoin(b.getHead());
                // Result is m20526 over two items. The first is m20490 over m20488(m20470) and
                // m13296, built exactly as in m20978. The second is m20528 over a single z120493
                // term that combines m20462(m20840) with m20488(z120529).
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120493).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20840).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((b = m21034(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Sixth branch: z120497 with exactly one argument, bound to z120529; for example
                // z120497(c) falls through the second and fourth branches and lands here.
                env = env.adjoin(b.getHead());
                // Mirrors the second branch's result with Globals.TRUE in first place and a
                // z120793 list holding only one z120835 term. That term is built for z120529, with
                // z121035() as its trailing item.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120789).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20790).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120791).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20834).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20792).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z121035).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z151).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((b = m21036(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Last branch: m21036 ignores the expression and returns the frame it was given,
                // here PairFrame.nil, so whether it is taken depends only on that frame differing
                // from KStream.theEmptyStream.
                env = env.adjoin(b.getHead());
                // Returns Compound.nil rather than a value built from the environment.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Has the same signature as the other matchers so it fits the dispatch chain, but checks
        /// nothing about expr and adds no binding.
        /// </summary>
        public Flowable m21036(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Matches z120497 terms for the sixth branch. A non-null result from
        /// WfeHelper.wfeFunctorCheckExpression is cast to Compound, and only its cdr, the argument
        /// list, goes on to z121033; any other functor yields KStream.theEmptyStream.
        /// </summary>
        public Flowable m21034(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null) return z121033(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts an argument list of exactly one element and binds it to z120529; an empty list,
        /// or one with two or more elements, fails. The frame returned serves as the single
        /// solution.
        /// </summary>
        public Flowable z121033(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry to the fifth branch's match: checks for functor z120477 and passes its arguments
        /// to z121031.
        /// </summary>
        public Flowable m21032(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null) return z121031(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument through m21030 and, for every frame that yields, continues
        /// with the rest of the arguments via label 18, which call routes to m21028. An empty
        /// argument list fails at once.
        /// </summary>
        public Flowable z121031(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The state array is laid out as remaining list, env, globals, the order in which
                // the continuation cases in call unpack it.
                return m21030(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Reached only through label 18: requires exactly one remaining argument and binds it to
        /// z120529 in the frame built so far. For z120477(m20474(a, b), x) the frame arrives
        /// holding m20470=a and z120471=b and leaves with z120529=x as well.
        /// </summary>
        public Flowable m21028(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks that the first argument is an m20474 term and passes that term's arguments to
        /// z121029.
        /// </summary>
        public Flowable m21030(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null) return z121029(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments and binds them in order to m20470 and z120471; m20474(a)
        /// or m20474(a, b, c) fails.
        /// </summary>
        public Flowable z121029(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry to the fourth branch: checks for functor z120497 and gives its arguments to
        /// m21026.
        /// </summary>
        public Flowable z121027(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null) return m21026(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first argument to z120521 through m21014, applies the z121013 guard to it via
        /// m21016, and continues with the rest via label 17 for each surviving frame. An empty
        /// argument list fails at once.
        /// </summary>
        public Flowable m21026(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m21016(m21014(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 17 continuation: binds the next argument to m20522, guards it with m21018 through
        /// z121021, then hands the remainder to label 16.
        /// </summary>
        public Flowable m21012(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z121021(z121019(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 16 continuation: requires exactly one argument left, binds it to z120627 and
        /// returns the frame only if m21022 accepts it, so z120497 with four or more arguments
        /// fails this branch.
        /// </summary>
        public Flowable z121017(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z121025(z121023(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard step that follows each guarded binding: evaluates m21022 in the environment
        /// extended with the candidate frame, and keeps or drops that frame according to the
        /// answer.
        /// </summary>
        public Flowable z121025(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable impRes;
            // A failed binding passes straight through as failure, and the guard is never
            // evaluated.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                impRes = null;
                // The candidate frame is adjoined so the guard can look up the value that was just
                // bound.
                impRes = m21022(env.adjoin(matchresult), globals);
                // No answers drops the frame. A single non-FALSE answer returns matchresult
                // unchanged, while a single FALSE drops it. Several answers are mapped through
                // label 15, which returns matchresult once for each non-FALSE answer. Example:
                // answers [x, FALSE, y] give matchresult twice, so the caller can see duplicate
                // frames.
                if (impRes == KStream.theEmptyStream)
                    impRes = KStream.theEmptyStream;
                else if (impRes.isSingletonStream())
                    if (impRes != Globals.FALSE)
                        impRes = matchresult;
                    else
                        impRes = KStream.theEmptyStream;
                else
                    impRes = impRes.flatmap(new GenericInternalFunction(this, 15, new object[] { matchresult }));
                return impRes;
            }
        }
        /// <summary>
        /// Guard for the z120627 binding in the fourth branch: applies m20966 to the bound value
        /// followed by z120967 called with no arguments. The guards on m20522 and z120627 in all
        /// four guarded branches take this same form, differing only in the key they read.
        /// </summary>
        public Flowable m21022(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the last argument to z120627 unconditionally; z121025 applies the test afterwards,
        /// so the binding has to exist before the guard runs.
        /// </summary>
        public Flowable z121023(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627, exp));
            return cframe;
        }
        /// <summary>
        /// Same keep-or-drop step as z121025, here for the m20522 guard m21018, using label 14 when
        /// there are several answers.
        /// </summary>
        public Flowable z121021(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable impRes;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                impRes = null;
                impRes = m21018(env.adjoin(matchresult), globals);
                if (impRes == KStream.theEmptyStream)
                    impRes = KStream.theEmptyStream;
                else if (impRes.isSingletonStream())
                    if (impRes != Globals.FALSE)
                        impRes = matchresult;
                    else
                        impRes = KStream.theEmptyStream;
                else
                    impRes = impRes.flatmap(new GenericInternalFunction(this, 14, new object[] { matchresult }));
                return impRes;
            }
        }
        /// <summary>
        /// Applies m20966 to the value bound to m20522 and to the result of z120967().
        /// </summary>
        public Flowable m21018(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the second argument to m20522 with no check of its own; the check happens in
        /// z121021.
        /// </summary>
        public Flowable z121019(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522, exp));
            return cframe;
        }
        /// <summary>
        /// Keep-or-drop step for the z121013 guard on the first argument, using label 13 when there
        /// are several answers.
        /// </summary>
        public Flowable m21016(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable impRes;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                impRes = null;
                impRes = z121013(env.adjoin(matchresult), globals);
                if (impRes == KStream.theEmptyStream)
                    impRes = KStream.theEmptyStream;
                else if (impRes.isSingletonStream())
                    if (impRes != Globals.FALSE)
                        impRes = matchresult;
                    else
                        impRes = KStream.theEmptyStream;
                else
                    impRes = impRes.flatmap(new GenericInternalFunction(this, 13, new object[] { matchresult }));
                return impRes;
            }
        }
        /// <summary>
        /// Differs from the m20522 and z120627 guards in its second operand: m20966 gets the value
        /// bound to z120521 and m20996 applied to the one-element list holding m880. This extra
        /// test is what separates the fourth branch from the second.
        /// </summary>
        public Flowable z121013(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20996).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m880).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the first argument of the z120497 term to z120521 before m21016 tests it.
        /// </summary>
        public Flowable m21014(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521, exp));
            return cframe;
        }
        /// <summary>
        /// Entry to the third branch: checks for functor z120477 and passes the argument list to
        /// m21010.
        /// </summary>
        public Flowable z121011(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null) return m21010(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument as a two-argument m20474 term through m20994, and continues
        /// with the rest via label 12, which routes to m20992.
        /// </summary>
        public Flowable m21010(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m20994(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 12 continuation: binds the next argument to z120521, keeps the frame only if
        /// z120997 accepts it, then continues via label 11.
        /// </summary>
        public Flowable m20992(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m21000(m20998(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 11 continuation: binds the next argument to m20522 under the m21002 guard, then
        /// continues via label 10.
        /// </summary>
        public Flowable z120995(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z121005(z121003(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 10 continuation: exactly one argument must remain; it is bound to z120627 and
        /// checked by m21006. With z120477(m20474(a, b), c, d, e) this is e; any extra argument
        /// after e makes the match fail.
        /// </summary>
        public Flowable z121001(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z121009(z121007(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Keep-or-drop step for m21006, using label 9 when there are several answers.
        /// </summary>
        public Flowable z121009(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable impRes;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                impRes = null;
                impRes = m21006(env.adjoin(matchresult), globals);
                if (impRes == KStream.theEmptyStream)
                    impRes = KStream.theEmptyStream;
                else if (impRes.isSingletonStream())
                    if (impRes != Globals.FALSE)
                        impRes = matchresult;
                    else
                        impRes = KStream.theEmptyStream;
                else
                    impRes = impRes.flatmap(new GenericInternalFunction(this, 9, new object[] { matchresult }));
                return impRes;
            }
        }
        /// <summary>
        /// Guard on z120627 for the third branch, the same form as m20972 in the first branch.
        /// </summary>
        public Flowable m21006(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the third branch's last argument to z120627 before z121009 tests it.
        /// </summary>
        public Flowable z121007(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627, exp));
            return cframe;
        }
        /// <summary>
        /// Keep-or-drop step for m21002, using label 8 when there are several answers.
        /// </summary>
        public Flowable z121005(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable impRes;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                impRes = null;
                impRes = m21002(env.adjoin(matchresult), globals);
                if (impRes == KStream.theEmptyStream)
                    impRes = KStream.theEmptyStream;
                else if (impRes.isSingletonStream())
                    if (impRes != Globals.FALSE)
                        impRes = matchresult;
                    else
                        impRes = KStream.theEmptyStream;
                else
                    impRes = impRes.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
                return impRes;
            }
        }
        /// <summary>
        /// Tests the m20522 value with m20966 and z120967(), the same form as m20968.
        /// </summary>
        public Flowable m21002(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds m20522 in the third branch before z121005 tests it.
        /// </summary>
        public Flowable z121003(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522, exp));
            return cframe;
        }
        /// <summary>
        /// Keep-or-drop step for z120997, using label 7 when there are several answers.
        /// </summary>
        public Flowable m21000(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable impRes;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                impRes = null;
                impRes = z120997(env.adjoin(matchresult), globals);
                if (impRes == KStream.theEmptyStream)
                    impRes = KStream.theEmptyStream;
                else if (impRes.isSingletonStream())
                    if (impRes != Globals.FALSE)
                        impRes = matchresult;
                    else
                        impRes = KStream.theEmptyStream;
                else
                    impRes = impRes.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
                return impRes;
            }
        }
        /// <summary>
        /// Tests the z120521 value against m20996(m880); this is the same expression as z121013.
        /// </summary>
        public Flowable z120997(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20996).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m880).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds z120521 in the third branch before z120997 tests it.
        /// </summary>
        public Flowable m20998(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521, exp));
            return cframe;
        }
        /// <summary>
        /// Checks that the third branch's first argument is an m20474 term and hands that term's
        /// arguments to z120993.
        /// </summary>
        public Flowable m20994(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null) return z120993(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments and binds m20470, then z120471; this is the same rule as
        /// z121029 and z120963.
        /// </summary>
        public Flowable z120993(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry to the second branch: checks for functor z120497 and passes its arguments to
        /// m20990.
        /// </summary>
        public Flowable z120991(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null) return m20990(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first argument to z120521 without a guard, unlike m21026 in the fourth branch.
        /// </summary>
        public Flowable m20990(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            // A second argument is also required; z120497(c) fails here and is left for the sixth
            // branch.
            if (exp != Compound.nil)
            {
                // Binds the second argument to m20522, keeps it if m20982 accepts, and continues
                // via label 6 to z120981.
                return z120985(z120983(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 6 continuation: exactly one argument must remain; it is bound to z120627 and
        /// checked by m20986.
        /// </summary>
        public Flowable z120981(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z120989(z120987(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Keep-or-drop step for m20986, using label 5 when there are several answers.
        /// </summary>
        public Flowable z120989(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable impRes;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                impRes = null;
                impRes = m20986(env.adjoin(matchresult), globals);
                if (impRes == KStream.theEmptyStream)
                    impRes = KStream.theEmptyStream;
                else if (impRes.isSingletonStream())
                    if (impRes != Globals.FALSE)
                        impRes = matchresult;
                    else
                        impRes = KStream.theEmptyStream;
                else
                    impRes = impRes.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
                return impRes;
            }
        }
        /// <summary>
        /// Guard on z120627 in the second branch.
        /// </summary>
        public Flowable m20986(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds z120627 before z120989 tests it.
        /// </summary>
        public Flowable z120987(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627, exp));
            return cframe;
        }
        /// <summary>
        /// Keep-or-drop step for m20982, using label 4 when there are several answers.
        /// </summary>
        public Flowable z120985(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable impRes;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                impRes = null;
                impRes = m20982(env.adjoin(matchresult), globals);
                if (impRes == KStream.theEmptyStream)
                    impRes = KStream.theEmptyStream;
                else if (impRes.isSingletonStream())
                    if (impRes != Globals.FALSE)
                        impRes = matchresult;
                    else
                        impRes = KStream.theEmptyStream;
                else
                    impRes = impRes.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
                return impRes;
            }
        }
        /// <summary>
        /// Guard on m20522 in the second branch.
        /// </summary>
        public Flowable m20982(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds m20522 before z120985 tests it.
        /// </summary>
        public Flowable z120983(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522, exp));
            return cframe;
        }
        /// <summary>
        /// Body of the first branch, run with m20470, z120471, z120521, m20522 and z120627 all
        /// bound.
        /// </summary>
        public Flowable m20978(Environment env, Globals globals)
        {
            // Applies z120479 to the m20480 result over the list z120979, m1824, m20980.
            // forceAllSolutions drives that stream to its end and its value is not kept, so this
            // call finishes before the result below is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120479).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20480).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120979).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m1824).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20980).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Result is m20526 over two items: m20490 of m20488(m20470) and m13296, then m20528
            // over three m20488 terms for z120521, m20522 and z120627, in argument order.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Entry to the first branch: checks for functor z120477 and passes its arguments to
        /// m20976.
        /// </summary>
        public Flowable z120977(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null) return m20976(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument through m20964 as a two-argument m20474 term, and continues
        /// via label 3 to m20962 for each frame produced.
        /// </summary>
        public Flowable m20976(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m20964(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 3 continuation: binds the next argument to z120521 with no guard, then requires a
        /// further argument.
        /// </summary>
        public Flowable m20962(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            // The m20522 binding is guarded by m20968 through z120971; surviving frames continue
            // via label 2 to z120965.
            if (exp != Compound.nil)
            {
                return z120971(z120969(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 2 continuation: exactly one argument must remain; it is bound to z120627 and
        /// checked by m20972, and zero remaining arguments, or two or more, fail.
        /// </summary>
        public Flowable z120965(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z120975(z120973(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Keep-or-drop step for m20972, using label 1 when there are several answers.
        /// </summary>
        public Flowable z120975(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable impRes;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                impRes = null;
                impRes = m20972(env.adjoin(matchresult), globals);
                if (impRes == KStream.theEmptyStream)
                    impRes = KStream.theEmptyStream;
                else if (impRes.isSingletonStream())
                    if (impRes != Globals.FALSE)
                        impRes = matchresult;
                    else
                        impRes = KStream.theEmptyStream;
                else
                    impRes = impRes.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
                return impRes;
            }
        }
        /// <summary>
        /// Guard on z120627 in the first branch.
        /// </summary>
        public Flowable m20972(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds z120627 before z120975 tests it.
        /// </summary>
        public Flowable z120973(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627, exp));
            return cframe;
        }
        /// <summary>
        /// Keep-or-drop step for m20968, using label 0 when there are several answers.
        /// </summary>
        public Flowable z120971(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable impRes;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                impRes = null;
                impRes = m20968(env.adjoin(matchresult), globals);
                if (impRes == KStream.theEmptyStream)
                    impRes = KStream.theEmptyStream;
                else if (impRes.isSingletonStream())
                    if (impRes != Globals.FALSE)
                        impRes = matchresult;
                    else
                        impRes = KStream.theEmptyStream;
                else
                    impRes = impRes.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
                return impRes;
            }
        }
        /// <summary>
        /// Guard on m20522 in the first branch.
        /// </summary>
        public Flowable m20968(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds m20522 before z120971 tests it.
        /// </summary>
        public Flowable z120969(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522, exp));
            return cframe;
        }
        /// <summary>
        /// Checks the first branch's leading argument for functor m20474 and passes that term's
        /// arguments to z120963.
        /// </summary>
        public Flowable m20964(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null) return z120963(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments and binds m20470, then z120471.
        /// </summary>
        public Flowable z120963(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation dispatcher for every GenericInternalFunction built in this class: label
        /// selects the code, and state holds what the creator captured. Each label from 0 to 18 is
        /// created in exactly one method, so renumbering one side without the other would send
        /// values to the wrong method.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable impRes = null;
            switch (label)
            {
                // Guard labels 0, 1, 4, 5, 7, 8, 9, 13, 14 and 15: arg is one guard answer and
                // state[0] is the frame under test; a non-FALSE answer yields that frame, and
                // FALSE yields no solution.
                case 0: if (arg != Globals.FALSE) impRes = (Flowable)state[0]; else return KStream.theEmptyStream; break;
                case 1: if (arg != Globals.FALSE) impRes = (Flowable)state[0]; else return KStream.theEmptyStream; break;
                // Continuation labels 2, 3, 6, 10, 11, 12, 16, 17 and 18: arg is a frame from the
                // previous step, and state holds the remaining argument list, the environment and
                // the globals needed to match the next argument.
                case 2: impRes = z120965((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 3: impRes = m20962((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 4: if (arg != Globals.FALSE) impRes = (Flowable)state[0]; else return KStream.theEmptyStream; break;
                case 5: if (arg != Globals.FALSE) impRes = (Flowable)state[0]; else return KStream.theEmptyStream; break;
                case 6: impRes = z120981((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 7: if (arg != Globals.FALSE) impRes = (Flowable)state[0]; else return KStream.theEmptyStream; break;
                case 8: if (arg != Globals.FALSE) impRes = (Flowable)state[0]; else return KStream.theEmptyStream; break;
                case 9: if (arg != Globals.FALSE) impRes = (Flowable)state[0]; else return KStream.theEmptyStream; break;
                case 10: impRes = z121001((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 11: impRes = z120995((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 12: impRes = m20992((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 13: if (arg != Globals.FALSE) impRes = (Flowable)state[0]; else return KStream.theEmptyStream; break;
                case 14: if (arg != Globals.FALSE) impRes = (Flowable)state[0]; else return KStream.theEmptyStream; break;
                case 15: if (arg != Globals.FALSE) impRes = (Flowable)state[0]; else return KStream.theEmptyStream; break;
                case 16: impRes = z121017((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 17: impRes = m21012((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 18: impRes = m21028((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            }
            // A label outside 0 to 18 matches no case and returns null.
            return impRes;
        }
    }
}
