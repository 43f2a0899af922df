/*
 * Three closure atoms each take an argument list, test its head against a fixed functor and, on a
 * match, bind the arguments and evaluate a fixed nested call in the extended environment. All
 * three follow one path: apply binds the incoming args under m12756 through MUtils.mmpat, Dispatch
 * reads the head of that binding, MatchFunctor checks the functor, and MatchArguments builds a
 * Frame that Dispatch adjoins before Evaluate runs. The first two classes share functor z112777
 * and a two-argument shape, and their Evaluate differs only in one constant. The third uses
 * functor z112789 with one argument and a deeper call chain.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	
	#region Functors
	
	/// <summary>
	/// Matches a two-argument form under functor z112777. It then calls z112763 with the z112779
	/// result for the first argument and the constant z114781.
	/// </summary>
	public class com_ms_win32_MCI_WAVE_SET_PARMS_dwCallback : ClosureAtom {
		/// <summary>
		/// The environment given here is the env field that apply later hands to MUtils.mmpat.
		/// </summary>
		public com_ms_win32_MCI_WAVE_SET_PARMS_dwCallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){
		}
	
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Environment callEnv=null;
			// The key m12756 must be the same one Dispatch looks up, or Dispatch would not find
			// the arguments bound here.
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return Dispatch(callEnv, globals);
		}
	
		public Flowable Dispatch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// Only the head of the value bound under m12756 is matched.
				Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
				Flowable cont=null;
				Frame cframe= PairFrame.nil;
				// Failure is signalled by the shared KStream.theEmptyStream instance, so the test
				// compares against that object. Any other result counts as a match.
				if ((cont=MatchFunctor(head, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Adjoining the frame makes z112773 and m12774 visible to the lookups in
					// Evaluate. Without this step, Evaluate could not read the first matched
					// argument.
					env=env.adjoin((Frame) cont.getHead());
					return Evaluate(env, globals);
				}
				else if ((cont=MatchAny(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					// This is the fallback when the functor or the argument count does not match.
					// MatchAny hands back PairFrame.nil, and this branch yields Compound.nil
					// instead of evaluating.
					env=env.adjoin((Frame) cont.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given unchanged. Dispatch passes PairFrame.nil, so Globals.FALSE
		/// is returned only if that value equals theEmptyStream.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe;
		}
		public Flowable Evaluate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies z112761 to the one-element list holding the value of z116319 and forces
			// every solution, so its effects complete before the returned call is built. Its
			// result is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116319).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();

			// Argument lists are built by crossing values with Compound.consFunc down to
			// Compound.nil. Here the returned value is z112763 applied to the pair (z112779
			// applied to the first argument, z114781).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (( Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// A null result from wfeFunctorCheckExpression means the head's functor is not
			// z112777. Otherwise, the cdr of the checked expression (the argument list) goes to
			// MatchArguments.
			if ((exp=(WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))) != null)
				return MatchArguments( ((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Exactly two arguments are required. For (a b), a binds to z112773 and b to m12774; a
			// list of any other length yields theEmptyStream.
			if(exp.Length()==2)
			{	cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp=exp.cdr;
				// The Frame itself is the success result, which Dispatch tells apart from
				// theEmptyStream by reference.
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Has the same two-argument shape and functor z112777 as the dwCallback class. Only the
	/// constant passed in Evaluate differs: z115883 instead of z114781.
	/// </summary>
	public class com_ms_win32_MCI_WAVE_SET_PARMS_dwTimeFormat : ClosureAtom {
		public com_ms_win32_MCI_WAVE_SET_PARMS_dwTimeFormat(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){
		}
	
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Environment callEnv=null;
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return Dispatch(callEnv, globals);
		}
	
		public Flowable Dispatch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable cont=null;
			Frame cframe= PairFrame.nil;
			// The flow matches the other classes: on a match, the frame of both arguments is
			// adjoined and Evaluate's result is returned.
			if ((cont=MatchFunctor(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) cont.getHead());
				return Evaluate(env, globals);
			}
			else if ((cont=MatchAny(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) cont.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Passes its frame straight back, as in the dwCallback class, so Dispatch's fallback sees
		/// PairFrame.nil.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe;
		}
		/// <summary>
		/// Runs the same forced call to z112761 first, with its result discarded, before the
		/// returned call.
		/// </summary>
		public Flowable Evaluate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116319).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Returns z112763 applied to (z112779 applied to the first argument, z115883).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (( Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115883).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Accepts only heads whose functor is z112777, as in the dwCallback class.
			if ((exp=(WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))) != null)
				return MatchArguments( ((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Requires exactly two arguments, bound in order to z112773 and m12774.
			if(exp.Length()==2)
			{	cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Matches a one-argument form under functor z112789 and evaluates a four-level nested call
	/// built from z112765, m12764, z112763, m12792, z112791 and z112793.
	/// </summary>
	public class com_ms_win32_MCI_WAVE_SET_PARMS_MCI_WAVE_SET_PARMS : ClosureAtom {
		public com_ms_win32_MCI_WAVE_SET_PARMS_MCI_WAVE_SET_PARMS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){
		}
	
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Environment callEnv=null;
			// Binds args under the same key m12756 that Dispatch reads.
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return Dispatch(callEnv, globals);
		}
	
		public Flowable Dispatch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable cont=null;
			Frame cframe= PairFrame.nil;
			if ((cont=MatchFunctor(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The adjoined frame holds only the binding for m12774.
				env=env.adjoin((Frame) cont.getHead());
				return Evaluate(env, globals);
			}
			else if ((cont=MatchAny(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) cont.getHead());
				// As in the other classes, the fallback returns Compound.nil without evaluating
				// anything.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe;
		}
		public Flowable Evaluate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forces all solutions of z112761 applied to the value of z116319 before the main
			// call, discarding the result.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116319).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();

			// Read from the inside out: the result of z112765() feeds m12764, whose result and the
			// constant m16320 become the two arguments of z112763. That result and z112793() go to
			// m12792, and its single result is passed to z112791, whose value is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (( Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16320).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Uses functor z112789 here, unlike the two-argument classes, so heads accepted there
			// fail this check.
			if ((exp=(WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))) != null)
				return MatchArguments( ((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Accepts exactly one argument: a non-empty list whose cdr is Compound.nil. So (a)
			// binds a to m12774, while () and (a b) both yield theEmptyStream.
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
	#endregion
	}
