/*
 * Implements one pattern-matching rule of a rule-based evaluator as a closure atom, where each
 * match step returns either the shared empty stream for failure or an environment frame extended
 * with new bindings. One entry checks an expression's functor and walks its argument list element
 * by element. Each element is bound to a variable, then a guard predicate runs on it with the
 * frame adjoined to the environment. Another entry destructures a two-element compound into two
 * variables. The rule body looks those bound variables up from the environment, so the binding
 * steps must run before it, and multi-valued guard results are expanded through numbered
 * GenericInternalFunction continuations on this object.
 */
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    public partial class com_ms_dxmedia_Statics_scale : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Matches a compound of exactly two elements, binding the first to xxxx.z166775 and the
        /// second to xxxx.z166751 in a frame extended from cframe; any other length fails with the
        /// empty stream. For a two-element form (a b), the returned frame holds z166775 = a and
        /// z166751 = b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z175611(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() counts the elements, so an empty compound or one with three elements falls
            // to the else branch.
            if ((exp.Length() == 2))
            {
                // addBinding returns the extended frame, so the result is reassigned to cframe and
                // the second binding is added on top of the first.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z166775, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z166751, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                // A wrong length is a failed match, signalled by the shared empty stream that
                // callers compare by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for the functor form: WfeHelper.wfeFunctorCheckExpression is given the expected
        /// functor xxxx.z166783, and a non-null result means the head matched. The functor is then
        /// dropped and matching continues on the argument list through m75608.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z175609(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z166783)) != null))
            {
                return this.m75608(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first remaining argument: m75596 binds it to xxxx.m67124, m75598 keeps that
        /// frame only if its guard holds, and each surviving frame is flatmapped through
        /// continuation 10, which receives the rest of the list together with env and globals. An
        /// empty list fails immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m75608(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The guard needs the binding to exist, so the binding call is nested inside the
                // guard call; the cdr is captured now because the continuation runs later, once
                // for each surviving frame.
                return this.m75598(this.m75596(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same shape as m75608 for the next argument: the element is bound to xxxx.z167125 by
        /// z175601, checked by z175603, and the rest of the list is handed to continuation 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m75594(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.z175603(this.z175601(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the last argument, so the list must hold exactly one element. The element is
        /// bound to xxxx.m67126 and the guard in z175607 decides the result; no continuation
        /// follows, so the filtered frame is the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z175599(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The cdr test rejects a list such as (a b) here; only a one-element list like (a)
            // passes, and an empty list fails as well.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.z175607(this.z175605(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Guard filter for the m67126 binding. A failed match passes through as empty; otherwise
        /// the guard from m75604 is evaluated in env with the frame adjoined. An empty guard result
        /// fails, a single value other than Globals.FALSE yields the frame unchanged, FALSE fails,
        /// and a stream of several values is flatmapped through continuation 8 with the frame
        /// captured, so each value is handled there.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z175607(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresult = null;
            // The cast holds because matchresult comes from z175605, which returns the Frame built
            // by addBinding; adjoining it makes the new binding visible to lookupVariable inside
            // the guard.
            sresult = this.m75604(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if ((sresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                sresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                if (sresult.isSingletonStream())
                {
                    // Reference comparison against the shared FALSE atom: any other single value
                    // counts as success.
                    if ((sresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        sresult = matchresult;
                    }
                    else
                    {
                        sresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // matchresult is stored in the argument array because the continuation runs
                    // after this method has returned.
                    sresult = sresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { matchresult }));
                }
            }
            return sresult;
        }
        
        /// <summary>
        /// Guard predicate for the third argument. It looks up the function bound to xxxx.m66744
        /// and applies it to a two-element list: the value of xxxx.m67126, and the result of
        /// applying xxxx.z166745 to the one-element list holding the constant xxxxx.m67160.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m75604(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // cross with Compound.consFunc conses each value onto the list that follows, and
            // Compound.nil ends each list, so the nesting reads as (m66744 m67126 (z166745
            // m67160)).
            return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.m67126).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z166745).apply(xxxxx.m67160.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Binds the raw argument expression, unevaluated, to xxxx.m67126; this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z175605(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m67126, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Same filter as z175607, but it evaluates the guard from m75600 and expands multi-valued
        /// results through continuation 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z175603(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresult = null;
            sresult = this.m75600(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if ((sresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                sresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                if (sresult.isSingletonStream())
                {
                    if ((sresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        sresult = matchresult;
                    }
                    else
                    {
                        sresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    sresult = sresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { matchresult }));
                }
            }
            return sresult;
        }
        
        /// <summary>
        /// Same predicate and second argument as m75604, applied to the value of xxxx.z167125
        /// instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m75600(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z166745).apply(xxxxx.m67160.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Binds the second argument expression, unevaluated, to xxxx.z167125.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z175601(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z167125, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Guard filter for the first argument, using the guard from z175595 and continuation 6 for
        /// multi-valued results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m75598(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresult = null;
            sresult = this.z175595(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if ((sresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                sresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                if (sresult.isSingletonStream())
                {
                    if ((sresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        sresult = matchresult;
                    }
                    else
                    {
                        sresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    sresult = sresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { matchresult }));
                }
            }
            return sresult;
        }
        
        /// <summary>
        /// Same predicate and second argument as m75604, applied to the value of xxxx.m67124.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z175595(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z166745).apply(xxxxx.m67160.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Binds the first argument expression, unevaluated, to xxxx.m67124.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m75596(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m67124, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Rule body, evaluated in an environment that must already hold the bindings made by the
        /// match steps. It reads xxxx.z166775 from the two-element destructuring, and m67124,
        /// z167125 and m67126 from the argument walk. Two calls run first for their effects only,
        /// then the returned value is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m75592(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions drains the whole result stream, so any effects of applying
            // xxxx.m66816 to the value of xxxx.z166817 happen now; the values themselves are
            // discarded.
            env.lookupVariable(xxxx.m66816).apply(env.lookupVariable(xxxx.z166817).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Same for xxxx.z171483 applied to the value bound to xxxx.z166775; it runs after the
            // call above and before the result is built.
            env.lookupVariable(xxxx.z171483).apply(env.lookupVariable(xxxx.z166775).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Applies xxxx.m66766 to two arguments. The first starts from xxxx.z166821 applied to
            // no arguments and wraps that with xxxx.m66732. It then applies xxxx.z166731 three
            // times, pairing the running value with the constants xxxxx.m66822, xxxxx.z166823 and
            // xxxxx.z175593 in that order. The second is xxxx.m66768 applied to the three argument
            // values, each first passed through xxxx.z166795, in the order m67124, z167125,
            // m67126.
            return env.lookupVariable(xxxx.m66766).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.m66732).apply(env.lookupVariable(xxxx.z166821).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, xxxxx.m66822.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, xxxxx.z166823.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, xxxxx.z175593.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m66768).apply(env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.m67126).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
    }
}
