/*
 * Implements a callable closure that matches its argument, takes it apart with a chain of matcher
 * methods and, on success, runs a fixed series of calls on functions looked up in the environment.
 * apply binds the argument through MUtils.mmpat, and z114481 tests the head of the bound m12756
 * value with m14486. That match needs functor z112789, a first argument with functor z112777 and
 * exactly two arguments, and exactly three further arguments. Each level adds bindings to a Frame,
 * and the step from the first argument to the other three runs through flatmap and the label-0
 * dispatcher in call. The first frame found is adjoined to the environment before z114487 runs the
 * body; if no frame is found, the result is nil or FALSE.
 */
using System;

using ArrayElement = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Env          = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Flowable     = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Frame        = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Globals      = Zenletia.Kablok.Runtime.evaluator.Globals;
using Sexp         = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Util         = Zenletia.Kablok.Runtime.matcher.MUtils;
using evaluator    = Zenletia.Kablok.Runtime.evaluator;
using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The environment captured by the constructor is the base scope for both the argument pattern
	/// and every name the body looks up.
	/// </summary>
	public class com_ms_win32_Lz32_LZOpenFile:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_Lz32_LZOpenFile(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Env env1=null;
			// The pattern is matched in the captured this.env, not in the caller's scope, so the
			// body sees the closure's own definitions plus the new binding.
			env1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
			return z114481(env1, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114481(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to m12756 is examined; the rest of that value takes
			// no part in the matching.
			Sexp expression = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756)).getHead();
			Flowable tmp_z1;
			// Matching starts from an empty frame, so the only bindings in play are the ones the
			// matchers add.
			Frame cframe=evaluator.environments.PairFrame.nil;
			// A matcher signals failure by returning KStream.theEmptyStream; any other stream
			// holds at least one frame of bindings.
			if((tmp_z1=m14486(expression,cframe,env,globals))!=evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first solution is used; later frames from the flatmap are not looked
				// at.
				Frame b1 = (Frame)tmp_z1.getHead();
				// Adjoining the frame puts z112773, m12774, z112833, m12834 and z112835 in scope
				// for the body.
				env = env.adjoin(b1);
				return z114487(env, globals);
			}
			else if((tmp_z1=z114489(expression,evaluator.environments.PairFrame.nil,env,globals))!=evaluator.streams.KStream.theEmptyStream)
			{
				// z114489 hands back the frame it was given, so this branch is taken whenever
				// PairFrame.nil is not the empty stream, and the body is skipped.
				env = env.adjoin((Frame)tmp_z1.getHead());
				// The adjoined environment is not used further; the result is the empty compound.
				return sexpressions.compounds.Compound.nil;
			}
			else
			   return evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher that accepts any expression and adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114489(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;		
		}
		/// <summary>
		/// Body of the closure, run only after a successful match; it reads the pattern variables
		/// from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114487(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// tmp_z2 is set to Compound.nil inside the first argument list and reused as the tail
			// for the next two, so each of the three calls gets a one-element list;
			// forceAllSolutions makes each run fully before the next.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp_z2;
			(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)).apply(
				(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14386)).cross(sexpressions.compounds.Compound.consFunc, (Flowable)(tmp_z2=sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)).apply(
				(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114387)).cross(sexpressions.compounds.Compound.consFunc, tmp_z2),                              null, globals).forceAllSolutions();
 			(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114401)).apply(
				(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773)).cross(sexpressions.compounds.Compound.consFunc, tmp_z2), null, globals).forceAllSolutions();
			// m12792 receives two arguments: z112763 applied to m12764's result on z112765() plus
			// the constant m14488, and z112793 applied to z112779's results for z112833, m12834
			// and z112835, in that order. Unlike the earlier calls, this stream is returned
			// unforced.
			return (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792)).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764)).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil, null, globals).cross(sexpressions.compounds.Compound.consFunc, (Flowable)sexpressions.compounds.Compound.nil), null, globals).cross(sexpressions.compounds.Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14488).cross(sexpressions.compounds.Compound.consFunc, (Flowable)sexpressions.compounds.Compound.nil)), null, globals).cross(sexpressions.compounds.Compound.consFunc, (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793)).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833)).cross(sexpressions.compounds.Compound.consFunc, (Flowable)sexpressions.compounds.Compound.nil), null, globals).cross(sexpressions.compounds.Compound.consFunc, (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)).apply(  (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834)).cross(sexpressions.compounds.Compound.consFunc, (Flowable)sexpressions.compounds.Compound.nil), null, globals).cross(sexpressions.compounds.Compound.consFunc,
    (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835)).cross(sexpressions.compounds.Compound.consFunc, (Flowable)sexpressions.compounds.Compound.nil), null, globals).cross(sexpressions.compounds.Compound.consFunc, (Flowable)sexpressions.compounds.Compound.nil)))
    , null, globals).cross(sexpressions.compounds.Compound.consFunc, (Flowable)sexpressions.compounds.Compound.nil)), null, globals);
    		}		
		/// <summary>
		/// Top-level matcher: it fails with the empty stream unless exp has functor z112789, and
		/// otherwise matches the argument list with z114485.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14486(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor does not match; on a match,
			// the result is cast to Compound so that cdr yields the arguments.
			if((exp=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)
				return z114485(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument with m14484, then, for each frame that produces, matches the
		/// rest with m14482; an empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114485(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The GenericInternalFunction carries label 0 and the state {rest, env, globals}, and
			// call turns these back into m14482's parameters, with each frame from m14484 arriving
			// as arg. Example: for arguments (A, x, y, z), A is matched here and (x, y, z) goes to
			// m14482.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (m14484(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			else
				return evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the remaining arguments, in order, to z112833, m12834 and z112835, on top of the
		/// frame from the first argument's match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14482(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any length other than three fails, so the outer expression must have exactly four
			// arguments in all.
			if(exp.Length()== 3)
	{
		cframe=cframe.addBinding( new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833, (Flowable)exp.car ) );
		exp=exp.cdr;
		cframe=cframe.addBinding( new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834, (Flowable)exp.car ) );
		exp=exp.cdr;
		cframe=cframe.addBinding( new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835, (Flowable)exp.car ) );
		exp=exp.cdr;
		return cframe;
	}
	else return evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the outer expression's first argument: it needs functor z112777, and its own
		/// arguments go to z114483.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14484(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
				return z114483(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114483(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are needed; they bind to z112773, which the body later passes
			// to z114401, and to m12774.
			if(exp.Length()== 2)
	{
		cframe=cframe.addBinding( new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car ) );
		exp=exp.cdr;
		cframe=cframe.addBinding( new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car ) );
		exp=exp.cdr;
		return cframe;
	}
	else return evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher reached through GenericInternalFunction; label 0 is the only
		/// case, and any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// The state indices follow the array built in z114485: remaining arguments, then
				// environment, then globals.
				case 0: result = this.m14482((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
			}
			return result;
		}
	}
}
