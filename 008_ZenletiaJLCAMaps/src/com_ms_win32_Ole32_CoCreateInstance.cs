/*
 * Implements a callable closure that checks the shape of its argument list and, on a match, builds
 * a result from the matched parts. apply binds the arguments under xxxx.z118155 through
 * MUtils.mmpat, and EvaluateClauses then tests that value against a functor pattern. The match is
 * a chain of stream-returning steps: MatchFunctorExpression → MatchFunctorArguments →
 * MatchNestedFunctor → BindNestedArguments, then through flatmap and call label 0 into
 * BindRemainingArguments. Each step either returns a frame of bindings or KStream.theEmptyStream
 * for no match. The bindings are adjoined to the environment that EvaluateFirstClause reads by
 * name.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
public class com_ms_win32_Ole32_CoCreateInstance: ClosureAtom {
	public com_ms_win32_Ole32_CoCreateInstance(Environment env) : base(env) {
	}
	
	/// <summary>
	/// Builds the environment for the clauses. The pattern stored in xxxx.z118155 is matched
	/// against the whole argument compound, so EvaluateClauses can look the arguments up under that
	/// same name.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment obj_9312_184810=null;
		obj_9312_184810=MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);

		return EvaluateClauses(obj_9312_184810,globals);
	}
	
	/// <summary>
	/// Tries the clauses in order: the functor pattern first, then the catch-all. The first frame
	/// of a successful match is adjoined to env before evaluation.
	/// </summary>
	public Flowable EvaluateClauses(Environment env, Globals globals) {
		// Only the head of the bound value is matched. Matching starts from the empty frame
		// PairFrame.nil.
		Sexp expr_9314_184814=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable obj_9315_184815=null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame obj_9317_184817=PairFrame.nil;

		// If the functor pattern yields no solution, MatchAny is tried. It returns the frame it is
		// given, here PairFrame.nil, and that branch yields Compound.nil.
		if ((obj_9315_184815=MatchFunctorExpression(expr_9314_184814,obj_9317_184817,env,globals)) != KStream.theEmptyStream) {
			env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)obj_9315_184815.getHead());
			return EvaluateFirstClause(env,globals);
		} else if ((obj_9315_184815=MatchAny(expr_9314_184814,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)obj_9315_184815.getHead());
			return Compound.nil;
		} else return Globals.FALSE;
	}
	
	/// <summary>
	/// Catch-all clause: it binds nothing and accepts any expression by returning cframe unchanged.
	/// </summary>
	public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	
	/// <summary>
	/// Runs two calls only for their effects and forces all their solutions, so they finish before
	/// the result is built. It then returns z118191 applied to a two-element list built with
	/// cross(Compound.consFunc, tail).
	/// </summary>
	public Flowable EvaluateFirstClause(Environment env, Globals globals) {
		// Calls m18160 with a one-element list holding the value of m21524.
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// Passes the value bound to m18172 by BindNestedArguments to m21538.
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// The list's first element is m18162 applied to [z118163 applied to [m18164()],
		// xxxxx.m21616]. The second is m18192 applied to the four values bound by
		// BindRemainingArguments, each wrapped by m18178 and kept in order m18740, z118741,
		// m18742, z118743.
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21616).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
	}
	
	/// <summary>
	/// The expression must be a functor m18188, as checked by WfeHelper. Its argument list, the
	/// cdr, is then matched.
	/// </summary>
	public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null) return MatchFunctorArguments(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// An empty argument list fails. Otherwise the first argument must match the nested functor,
	/// and the rest are matched per resulting frame.
	/// </summary>
	public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			Flowable obj_9334_184834=MatchNestedFunctor(exp.car,cframe,env,globals);

			// flatmap hands each frame from the nested match to call with label 0. The state array
			// order [rest, env, globals] must agree with the casts in call.
			return obj_9334_184834.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr,env,globals}));
		} else return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Succeeds only with exactly four remaining arguments. For (a b c d), m18740=a, z118741=b,
	/// m18742=c, z118743=d, bound in that order onto the frame from the nested match.
	/// </summary>
	public Flowable BindRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() == 4) {
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743,(Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		} else return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// The first argument must be a functor m18176. Its own arguments are bound next.
	/// </summary>
	public Flowable MatchNestedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindNestedArguments(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
	}
	
	public Flowable BindNestedArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Exactly two arguments are needed: the first is bound to m18172, the second to z118173.
		// Any other count yields the empty stream, so the outer match fails.
		if (exp.Length() == 2) {
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		} else return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Dispatches continuations created with GenericInternalFunction. arg is the frame produced by
	/// the previous matching step.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		switch (label) {
		case 0:
			return BindRemainingArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		}
		// Labels other than 0 return null.
		return null;
	}
}
}
