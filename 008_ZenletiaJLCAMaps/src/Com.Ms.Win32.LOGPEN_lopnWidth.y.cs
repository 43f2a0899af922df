/*
 * Works as an evaluator closure that rewrites an argument headed by the functor z112777 and
 * carrying exactly two operands, differing from its sibling map only in the constant m13476 placed
 * in the result. apply binds the argument list under m12756 with MUtils.mmpat, and Dispatch reads
 * the head of that binding. MatchFunctor checks the functor and lets BindArguments collect the
 * operands into a frame, which is adjoined before Translate runs. When that fails, MatchAny yields
 * Compound.nil, and Globals.FALSE is the final fallback.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps 
{
    public class com_ms_win32_LOGPEN_lopnWidth_y : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
    {
        public com_ms_win32_LOGPEN_lopnWidth_y(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env) 
        {
        }
        /// <summary>
        /// The result depends on args, the closure's captured environment and globals, and comes
        /// straight from Dispatch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            // mmpat layers the binding of m12756 to args over this.env; Dispatch looks the same
            // name up again, so both places must use m12756.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);

            return Dispatch(env,globals);                
        }

        /// <summary>
        /// Each test compares its result with KStream.theEmptyStream by reference, through the
        /// Object casts, and the first branch whose result differs is taken. MatchAny returns its
        /// cframe argument, PairFrame.nil, as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Adjoining the Frame cast from getHead() of the match result is what lets Translate
            // look up z112773. Translate first applies z112761 to the value of m13426, wrapped by
            // cross with Compound.consFunc onto Compound.nil, and forces all its solutions,
            // discarding them before building the result. It then returns z112763 applied to two
            // items: z112779 applied to the value of z112773, and the constant xxxxx.m13476.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr2__5100 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bind__value__5101 = null;            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;            if ((bind__value__5101 = MatchFunctor(_expr2__5100,cframe,env,globals)) != ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bind__value__5101.getHead());                                return Translate(env,globals);
            } else if ((bind__value__5101 = MatchAny(_expr2__5100,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bind__value__5101.getHead());                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;            } else 	            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            return cframe;
        }        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Translate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13426).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13476.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not headed by z112777; otherwise the
        /// Compound's cdr, its operands, is passed to BindArguments. BindArguments accepts exactly
        /// two operands, each cast to Flowable, binding the first to z112773 and the second to
        /// m12774 on cframe in that order. For example, operands p and q give z112773 = p and
        /// m12774 = q, whereas any other count returns KStream.theEmptyStream so Dispatch tries
        /// MatchAny.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);            else             	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp.Length() == 2) {                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));                exp = exp.cdr;                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));                exp = exp.cdr;                	return cframe;            } else            	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }    }}
