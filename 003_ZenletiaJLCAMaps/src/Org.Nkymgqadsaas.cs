/*
 * Holds pattern-matching rule steps for the Kablok runtime: functor checks strip a head symbol
 * from an expression, argument matchers bind argument positions to variables in a Frame, and
 * guards evaluate a condition in the environment extended by that frame. Every matcher returns a
 * Flowable, and KStream.theEmptyStream means failure, so a wrong head, a wrong argument count or a
 * false guard all prune the search the same way. Multi-argument matchers bind and test the first
 * argument, then flatmap each surviving frame into a GenericInternalFunction that carries the
 * remaining arguments, env and globals. m76410 runs two calls for their effects, forcing all their
 * solutions, before building its result from the bound variables.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_dxmedia_Statics_sub : ClosureAtom
    {
        /// <summary>
        /// Binds the whole expression, with no shape check, to the variable m67124 and returns the
        /// frame produced by addBinding, which is itself the Flowable result; only the local cframe
        /// parameter is reassigned.
        /// </summary>
        public Flowable m76428(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// The functor check returns the matched expression or null; on a match against m66778 its
        /// cdr, the argument list, goes to m76424, and any other expression yields the empty
        /// stream.
        /// </summary>
        public Flowable z176425(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))) != null) return this.m76424(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }

        public Flowable m76424(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required: for the argument list (a b), a is bound to
            // z166775 and b to z166751. With one or three arguments nothing is bound and the match
            // fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable m76422(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor-check pattern as z176425, here against z166783, with the arguments
            // handed to z176421.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))) != null) return this.z176421(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }

        public Flowable z176421(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails at once. Otherwise the first argument is bound to
            // m67124 by m76414 and filtered by the guard m76416, and every frame that passes is
            // flatmapped into the continuation tagged 34, together with the rest of the arguments,
            // env and globals.
            if (exp != Compound.nil)
            {
                return(Flowable)(this.m76416(this.m76414(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, (int)34, new object[] { exp.cdr, env, globals })));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable m76412(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches a one-element argument list only: (x) binds x to z167125 via m76418 and then
            // checks it with the guard m76420; nil or (x y) gives the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil) return this.m76420(this.m76418(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
        }

        public Flowable m76420(Flowable matchresult, Environment env, Globals globals)
        {
            // A match that already failed short-circuits. Otherwise the condition z176417 runs in
            // env adjoined with the match frame, so it can read the new bindings. A single result
            // acts as a boolean: anything other than Globals.FALSE keeps the original frame, and
            // FALSE drops it. A result with several solutions is instead flatmapped through the
            // continuation tagged 33, which is given the match frame.
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; Flowable result = null;
            result = this.z176417(env.adjoin((Frame)matchresult), globals);
            if (result == KStream.theEmptyStream) result = KStream.theEmptyStream; else if (result.isSingletonStream())
            {
                if (result != Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
            }
            else
            {
                result = result.flatmap((InternalFunction)new GenericInternalFunction(this, (int)33, new object[] { matchresult }));
            }

            return result;
        }

        /// <summary>
        /// Condition for m76420: applies the function bound to m66744 to a two-element argument
        /// list, the value of z167125 followed by the result of applying z166745 to the one-element
        /// list holding m71334. Each cross with Compound.consFunc puts a value in front of the list
        /// built so far, which ends in Compound.nil.
        /// </summary>
        public Flowable z176417(Environment env, Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);

        public Flowable m76418(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Same guard logic as m76420, but it evaluates z176413 and tags its multi-solution
        /// continuation 32.
        /// </summary>
        public Flowable m76416(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; Flowable result = null;
            result = this.z176413(env.adjoin((Frame)matchresult), globals);
            if (result == KStream.theEmptyStream) result = KStream.theEmptyStream; else if (result.isSingletonStream())
            {
                if (result != Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
            }
            else
            {
                result = result.flatmap((InternalFunction)new GenericInternalFunction(this, (int)32, new object[] { matchresult }));
            }

            return result;
        }

        /// <summary>
        /// Differs from z176417 only in passing the value of m67124 rather than z167125 as the
        /// first argument to m66744.
        /// </summary>
        public Flowable z176413(Environment env, Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);

        /// <summary>
        /// Binds the first argument taken by z176421 to m67124, the variable that z176413 later
        /// reads.
        /// </summary>
        public Flowable m76414(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Both forceAllSolutions calls run eagerly and their streams are discarded: m66816 is
        /// applied to the value of z166817, then z171483 to the value of z166775. Both finish
        /// before the return expression is evaluated.
        /// </summary>
        public Flowable m76410(Environment env, Globals globals)
        {
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Innermost first: z166821 is called with no arguments, m66732 is applied to that,
            // then three z166731 calls each take the value so far plus one constant, m66822, then
            // z166823, then z176411. m66766 receives that value and m66768 applied to z166795 of
            // m67124 and z166795 of z167125.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z176411).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z176409(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Functor check against m66754; on a match the argument list goes to m76408, otherwise
            // the empty stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))) != null) return this.m76408(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }

        public Flowable m76408(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-empty argument list has its first argument matched by m76398, and each
            // resulting frame is handed to the continuation tagged 31 with the remaining
            // arguments; an empty list fails.
            if (exp != Compound.nil)
            {
                return(Flowable)(this.m76398(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, (int)31, new object[] { exp.cdr, env, globals })));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable m76396(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Same pattern as z176421: the first argument is bound by z176401 and tested by
                // the guard z176403, and the frames that pass go to the continuation tagged 30
                // with the rest of the list.
                return(Flowable)(this.z176403(this.z176401(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, (int)30, new object[] { exp.cdr, env, globals })));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable z176399(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a list of exactly one element, binding it via z176405 and testing the
            // frame with z176407; nil or a longer list gives the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil) return this.z176407(this.z176405(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
        }
    }
}
