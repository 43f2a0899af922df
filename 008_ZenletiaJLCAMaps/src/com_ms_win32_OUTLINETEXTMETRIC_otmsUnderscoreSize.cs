/*
 * Implements a closure that rewrites one call shape. `apply` binds its arguments to m8. `m1010`
 * matches the head of that value through `m1012`, which needs a functor passing the check against
 * m30 and exactly two arguments, bound to m26 and z127. A match goes to `z11013` to build the
 * result; any other head falls to the catch-all `z11015` and yields `Compound.nil`.
 * `Globals.FALSE` is returned only when both clauses give the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_OUTLINETEXTMETRIC_otmsUnderscoreSize:ClosureAtom
	{
		public com_ms_win32_OUTLINETEXTMETRIC_otmsUnderscoreSize(Environment env):base(env)
		{
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			// The argument list is matched against m8 from the captured `this.env`, and `m1010`
			// reads it back through that variable.
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,(Sexp)args,this.env);
			return m1010(env, globals);
		}
		public Flowable m1010 (Environment env, Globals globals)
		{
			Sexp matchExpr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result=null;
			Frame emptyframe=PairFrame.nil;
			// Clauses are tried in order and the first non-empty result wins, so `m1012` has to
			// come before the catch-all.
			if((result=m1012(matchExpr, emptyframe, env, globals))!=KStream.theEmptyStream)
			{
				// The m26 and z127 bindings reach `z11013` only through this adjoined environment.
				env=env.adjoin((Frame)result.getHead());
				return z11013(env, globals);
			}
			else if((result=z11015(matchExpr, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else 
				return Globals.FALSE;
		}
		public Flowable z11015 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			var rot=cframe;
			return rot;
		}
		public Flowable z11013 (Environment env, Globals globals)
		{
			// This call is evaluated to completion for effect only and finishes before the
			// returned expression is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc,Compound.nil), null, globals)
				.forceAllSolutions();
			// m16 receives two items: m32 applied to the m26 value, followed by the constant
			// m1014.
			var rot=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil), null, globals)
					.cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1014).cross(Compound.consFunc,Compound.nil)), null, globals);
			return rot;
		}
		public Flowable m1012 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means the head is not the expected call, so
			// this clause yields the empty stream.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)
				return z11011(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable z11011 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The arity must be exactly two. With three arguments the length test fails and
			// `m1010` falls through to the catch-all.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car ));
				exp=(Compound)exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car ));
				exp=(Compound)exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}
	}
}
