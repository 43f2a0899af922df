/*
 * Implements a closure that tests the head of its stored argument against a two-argument functor
 * and, when it fits, derives a result from the first argument. apply puts the call arguments into
 * a new environment for Evaluate to read. Evaluate tries MatchFunctor, then MatchDefault, and
 * adjoins the resulting frame. BuildMapping depends on the first argument being bound by that
 * frame.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.matcher;

	using env = Kablok.Runtime.evaluator.environments.Environment;
	using frame = Kablok.Runtime.evaluator.environments.Frame;
	using pairframe = Kablok.Runtime.evaluator.environments.PairFrame;

	public class com_ms_win32_MIDIOUTCAPS_wTechnology : ClosureAtom
	{
		public com_ms_win32_MIDIOUTCAPS_wTechnology(env env) : base(env)	{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			env newenv = null;
            
			// The key m12756 used here must match the one Evaluate reads, or the lookup finds no
			// arguments.
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return Evaluate(newenv, globals);
		}
		
		public Flowable Evaluate(env env, Globals globals){
        Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
        Flowable t = null;
        frame cframe = pairframe.nil;
        // The frame from a functor match is adjoined before BuildMapping runs, so BuildMapping can
        // see z112773.
        if ((t = MatchFunctor(x, cframe, env, globals)) != KStream.theEmptyStream){
            env = env.adjoin((frame)t.getHead());
            return BuildMapping(env, globals);
        } else if ((t = MatchDefault(x, pairframe.nil, env, globals)) != KStream.theEmptyStream){
            env = env.adjoin((frame)t.getHead());
            // In the default branch the result is an empty list; Globals.FALSE comes back only
            // when neither matcher produced a non-empty result.
            return Compound.nil;
        }
        return Globals.FALSE;}
    
        public Flowable MatchDefault(Sexp expr, frame cframe, env env, Globals globals){
            return cframe;}

        public Flowable BuildMapping(env env, Globals globals){
        // Calls z112761 with a one-element list built from z117425 and forces all solutions ahead
        // of the mapping; the stream it returns is dropped.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
              env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117425).cross(
                Compound.consFunc, Compound.nil),
              null, globals).forceAllSolutions();
        // Returns z112763 applied to a two-element list: z112779 run on the first bound argument,
        // then the constant m17510.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
          env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
              Compound.consFunc, Compound.nil),
            null,
            globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17510).cross(Compound.consFunc, Compound.nil)),
          null,
          globals);}

        public Flowable MatchFunctor(Sexp exp, frame cframe, env env, Globals globals){
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
          return BindArguments(((Compound)exp).cdr, cframe, env, globals);
          return KStream.theEmptyStream;}
          
        public Flowable BindArguments(Compound exp, frame cframe, env env, Globals globals){
            // A match requires exactly two arguments: for (a b), a goes to z112773 and b to
            // m12774; any other length returns the empty stream.
            if (exp.Length() == 2){
                cframe = cframe.addBinding(new Binding(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;}
            return KStream.theEmptyStream;}}
}
