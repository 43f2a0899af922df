/*
 * Rewrites one matched expression with the Kablok pattern-matching runtime. apply matches the
 * arguments against the pattern m8, and Evaluate tries MatchFieldAccess on the head of that
 * binding. MatchFieldAccess requires the m30 functor, and BindFieldArguments requires exactly two
 * operands. A successful match extends the environment with the new bindings, and EmitTranslation
 * then builds the output from them.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class  com_ms_win32_SHELLEXECUTEINFO_hwnd :	ClosureAtom
	{
		public  com_ms_win32_SHELLEXECUTEINFO_hwnd(Environment env) : base(env)
        {
        }
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			
			return  Evaluate(matched, globals);
		}
		
		public  Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable out___ = null;
			Frame cframe = PairFrame.nil;
			// A non-empty out___ carries the m26 and z127 bindings in its head frame. env.adjoin
			// adds them so that EmitTranslation can look them up.
			if ((out___ = MatchFieldAccess(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) out___.getHead());
				
				return  EmitTranslation(env, globals);
			}
			else
				
				if ((out___ = MatchOtherwise(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// MatchOtherwise returns its PairFrame.nil argument as is. The outcome is
				// Compound.nil if that differs from theEmptyStream, and Globals.FALSE if it does
				// not.
				env = env.adjoin((Frame) out___.getHead());
				
				return Compound.nil;
			}
			else
				
				return Globals.FALSE;
		}
		
		public  Flowable MatchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return  cframe;
		}
		
		public  Flowable EmitTranslation(Environment env, Globals globals)
		{
			// Runs the function bound to z113 on the list (m4644) to completion through
			// forceAllSolutions, ignoring what it yields. This step comes before the result below
			// is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
			// The result of applying m32 to (m26) is consed onto (m4974). That two-element list is
			// then passed to the function bound to m16.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4974).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public  Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return BindFieldArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable BindFieldArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// For (f a b) with functor m30, the operands (a b) have Length 2, so m26 becomes a and
			// z127 becomes b. One operand or three operands give theEmptyStream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				
				exp = exp.cdr;
				
				return cframe;
			}
			else
				
				return KStream.theEmptyStream;
		}
	}
}
