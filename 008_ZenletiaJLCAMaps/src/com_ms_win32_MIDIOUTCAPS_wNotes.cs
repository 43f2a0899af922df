/*
 * Implements a callable closure that takes the head of its argument and checks it against a
 * two-argument functor pattern. On a match, it builds a result from the first argument. apply
 * stores the call arguments in a new environment. Evaluate reads them back, tries MatchFunctor and
 * then MatchDefault, and adjoins the frame that matched. BuildMapping reads bindings that only
 * exist after that adjoin.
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

	public class com_ms_win32_MIDIOUTCAPS_wNotes : ClosureAtom
	{
		public com_ms_win32_MIDIOUTCAPS_wNotes(env env) : base(env)	{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			env newenv = null;
            
			// The arguments are stored under m12756, the same key Evaluate looks up, so the two
			// must stay in step.
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return Evaluate(newenv, globals);
		}
		
		public Flowable Evaluate(env env, Globals globals){
        Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
        Flowable t = null;
        frame cframe = pairframe.nil;
        // A functor match returns the frame filled by BindArguments; the empty stream sends
        // control on to the default branch.
        if ((t = MatchFunctor(x, cframe, env, globals)) != KStream.theEmptyStream){
            env = env.adjoin((frame)t.getHead());
            return BuildMapping(env, globals);
        } else if ((t = MatchDefault(x, pairframe.nil, env, globals)) != KStream.theEmptyStream){
            env = env.adjoin((frame)t.getHead());
            // The default case yields an empty list instead of a mapping; Globals.FALSE is
            // returned only when both matchers give the empty stream.
            return Compound.nil;
        }
        return Globals.FALSE;}
    
        public Flowable MatchDefault(Sexp expr, frame cframe, env env, Globals globals){
            return cframe;}

        public Flowable BuildMapping(env env, Globals globals){
        // Calls the function at z112761 on a one-element list holding the value at z117425 and
        // forces every solution before the result below is built; the returned value is discarded.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
              env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117425).cross(
                Compound.consFunc, Compound.nil),
              null, globals).forceAllSolutions();
        // The result is z112763 applied to a two-element list: z112779's result on the first bound
        // argument, followed by the constant z117491.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
          env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
              Compound.consFunc, Compound.nil),
            null,
            globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117491).cross(Compound.consFunc, Compound.nil)),
          null,
          globals);}

        public Flowable MatchFunctor(Sexp exp, frame cframe, env env, Globals globals){
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
          return BindArguments(((Compound)exp).cdr, cframe, env, globals);
          return KStream.theEmptyStream;}
          
        public Flowable BindArguments(Compound exp, frame cframe, env env, Globals globals){
            // Only exactly two arguments match: for (f a b), a binds to z112773 and b to m12774;
            // any other count gives the empty stream.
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
