/*
 * Each class is a closure that binds its call arguments under one shared name and checks the first
 * bound value against a fixed key. When the check passes, it binds the operands into a fresh frame
 * and evaluates a fixed chain of functions looked up in the environment. Control runs apply, then
 * Dispatch, MatchPattern and BindArguments, and returns to Dispatch. Dispatch must extend the
 * environment with the frame before Translate, which reads the bindings only by lookup. When the
 * check fails, Dispatch tries MatchFallback and returns Compound.nil or Globals.FALSE. The first
 * two classes differ only in the constant at the end of Translate, and the third takes one operand
 * and builds a deeper call chain.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Matches a two-operand form, passes the first operand through m18178, and hands that result
	/// and the constant z13689 to m18162.
	/// </summary>
	public class com_ms_win32_NMLVKEYDOWN_flags: ClosureAtom
	{
		public com_ms_win32_NMLVKEYDOWN_flags(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base (env){}
		/// <summary>
		/// MUtils.mmpat binds the incoming args under z118155 in an environment derived from the
		/// closure's env, and Dispatch reads them back from there. The exp parameter is not read.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		 Zenletia.Kablok.Runtime.evaluator.environments.Environment __env__ = null;
		__env__ = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);return Dispatch(__env__,globals);
		}
		public Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Only the head of the bound value is inspected, so for args such as (F a b) the value
			// matched is F, the first argument, not the whole list.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr_=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable are=null; 
			// Each match starts from an empty frame, so bindings from an earlier call never carry
			// over.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// A failed match comes back as the KStream.theEmptyStream sentinel, compared by
			// reference. Any other result is used as a frame.
			if((are=MatchPattern(_expr_,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// The frame must be adjoined before Translate runs, because Translate finds m18172
				// and the other operands only through env lookups.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)are.getHead());
				return Translate(env,globals);
			}
			  // MatchFallback hands back the frame it is given, here PairFrame.nil, so this branch
			  // runs according to how PairFrame.nil compares with the empty-stream sentinel. When
			  // it runs, the result is Compound.nil and the adjoined environment is not used
			  // further.
			  if((are=MatchFallback(_expr_,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
				{
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)are.getHead());
					return Compound.nil;
				}
				// Reached only when neither test succeeds.
				return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression and returns cframe unchanged, without inspecting expr.
		/// </summary>
		public Flowable MatchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable Translate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Calls m18160 with a one-element list holding the value of m20224. Applying cross
			// with Compound.consFunc onto Compound.nil builds that list, so v becomes (v).
			// forceAllSolutions runs the call through, and its return value is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20224).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil ),null,globals).forceAllSolutions();
			// Does the same for m19306, after the m20224 call, and also drops the result.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil ),null,globals).forceAllSolutions();
			// Applies m18178 to the list holding the operand bound to m18172, giving r. It then
			// conses r onto (z13689), so m18162 receives the two-element list (r z13689), and that
			// call's flowable is returned as is.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil ),null,globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z13689.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil )),null,globals);
		}
		public Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			// The check returns null unless exp passes against m18176. If it passes, exp is cast
			// to Compound and its cdr, the elements after the head, goes to BindArguments.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)return BindArguments(((Compound)(exp)).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for exactly two operands, binding the first under m18172 and the second
		/// under z118173 in that order. Any other count, including zero, returns the empty stream,
		/// and Dispatch treats that as no match.
		/// </summary>
		public Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
				// Advancing exp makes exp.car the second operand for the next binding.
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Follows the same match-and-bind path as the previous class, with the same key m18176 and the
	/// same two operands. Its Translate ends with the constant m19346 instead of z13689.
	/// </summary>
	public class com_ms_win32_NMLVKEYDOWN_hdr: ClosureAtom
	{
		public com_ms_win32_NMLVKEYDOWN_hdr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base (env){}
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		 Zenletia.Kablok.Runtime.evaluator.environments.Environment __env__ = null;
		__env__ = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);return Dispatch(__env__,globals);
		}
		public Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr_=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable are=null; 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if((are=MatchPattern(_expr_,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)are.getHead());
				return Translate(env,globals);
			}
			  if((are=MatchFallback(_expr_,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
				{
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)are.getHead());
					return Compound.nil;
				}
				return Globals.FALSE;
		}
		public Flowable MatchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable Translate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Makes the same two result-dropping calls to m18160 as the previous class, first with
			// m20224 and then with m19306.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20224).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil ),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil ),null,globals).forceAllSolutions();
			// Builds (r m19346), where r is m18178 applied to the list holding the first operand,
			// and returns m18162 applied to that list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil ),null,globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19346.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil )),null,globals);
		}
		public Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			// Uses the same key as the previous class, so both classes accept the same input
			// shape.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)return BindArguments(((Compound)(exp)).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Matches key m18188 with a single operand and returns the result of nested calls, two of
	/// which take no arguments.
	/// </summary>
	public class com_ms_win32_NMLVKEYDOWN_NMLVKEYDOWN: ClosureAtom
	{
		public com_ms_win32_NMLVKEYDOWN_NMLVKEYDOWN(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base (env){}
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		 Zenletia.Kablok.Runtime.evaluator.environments.Environment __env__ = null;
		__env__ = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);return Dispatch(__env__,globals);
		}
		public Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr_=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable are=null; 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if((are=MatchPattern(_expr_,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)are.getHead());
				return Translate(env,globals);
			}
			  if((are=MatchFallback(_expr_,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
				{
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)are.getHead());
					return Compound.nil;
				}
				return Globals.FALSE;
		}
		public Flowable MatchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable Translate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Makes the same two result-dropping calls to m18160 as the other classes, before the
			// main chain.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20224).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil ),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil ),null,globals).forceAllSolutions();
			// Evaluated from the inside out. m18164 is called with an empty list, giving a, and
			// z118163 applied to (a) gives b. m18162 applied to (b z120225) gives c, and m18192
			// called with an empty list gives d. z118191 applied to (c d) gives e, and m18190
			// applied to (e) is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil ),null,globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120225.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil )),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil )),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil ),null,globals);
		}
		public Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			// Checks against m18188 rather than m18176, so it accepts a different input shape from
			// the other two classes.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)return BindArguments(((Compound)(exp)).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Requires exactly one operand, meaning a non-empty list with an empty tail. For (x),
			// x is bound under z118173, while () or (x y) returns the empty stream.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
