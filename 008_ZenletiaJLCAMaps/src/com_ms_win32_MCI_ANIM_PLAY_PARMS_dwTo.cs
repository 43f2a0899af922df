/*
 * Exposes a callable closure that matches an expression against the functor checked by
 * Symbols.xxxx.z112777 with two operands and, on a match, computes a result from functions in the
 * environment. apply binds the arguments and Evaluate picks a branch. MatchFunctor and
 * BindArguments build the binding frame, and EvaluateMatch combines the first operand with
 * Symbols.xxxxx.z114899.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_ANIM_PLAY_PARMS_dwTo: atoms.ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_PLAY_PARMS_dwTo(environments.Environment env) : base(env)
		{
		}
		
		public override streams.Flowable apply(compounds.Compound args , streams.Flowable exp , Globals globals)
		{
			// MUtils.mmpat places the argument list under Symbols.xxxx.m12756, where Evaluate
			// reads it back.
			var _env = MUtils.mmpat(Symbols.xxxx.m12756,args,env);
			return Evaluate(_env,globals) ;
		}
		
		
		public streams.Flowable Evaluate(environments.Environment env , Globals globals)
		{
			var expr = env.lookupVariable(Symbols.xxxx.m12756).getHead();
			streams.Flowable strm = null;
			environments.Frame cframe = environments.PairFrame.nil;
			// A match yields a stream whose head is the binding frame; adjoining it to env lets
			// EvaluateMatch look up the bound operands.
			if((strm = MatchFunctor(expr,cframe,env,globals)) != streams.KStream.theEmptyStream)
			{
				env = env.adjoin( (environments.Frame)(object) strm.getHead());
				return EvaluateMatch(env,globals);
			}
			else if((strm = MatchDefault(expr,environments.PairFrame.nil,env,globals)) != streams.KStream.theEmptyStream)
			{
				// MatchDefault returns the frame it is given, PairFrame.nil here, so this branch
				// gives Compound.nil unless that frame equals theEmptyStream, which leads to
				// Globals.FALSE.
				env = env.adjoin( (environments.Frame)(object) strm.getHead());
				return compounds.Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public streams.Flowable MatchDefault(Sexp expr,environments.Frame cframe,environments.Environment env , Globals globals)
		{
			return cframe;
		}
		
		public streams.Flowable EvaluateMatch(environments.Environment env , Globals globals)
		{
			// Calls z112761 on the value of z114859 for its effect only; forceAllSolutions drives
			// the whole result stream, which is discarded, before the return value is built.
			env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.z114859).cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil),null,globals).forceAllSolutions();
			// Applies z112779 to the operand bound as z112773, joins that result with the constant
			// z114899 through cross and consFunc, and applies z112763 to it.
			return 
				 env.lookupVariable(Symbols.xxxx.z112763).apply( env.lookupVariable(Symbols.xxxx.z112779).apply( 
				 env.lookupVariable(Symbols.xxxx.z112773).cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil),null,globals).cross((streams.InternalFunction)compounds.Compound.consFunc,((Sexp)Symbols.xxxxx.z114899).cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil)),null,globals) ;
		}
		
		public streams.Flowable MatchFunctor(Sexp exp,environments.Frame cframe,environments.Environment env , Globals globals)
		{
			// A null from wfeFunctorCheckExpression means no match; otherwise the cdr of the
			// returned compound is taken as the operand list.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.xxxx.z112777)) != null)
				return BindArguments((compounds.Compound)((compounds.Compound)exp).cdr,cframe,env,globals);
			else return streams.KStream.theEmptyStream;
		}
		
		public streams.Flowable BindArguments(compounds.Compound exp,environments.Frame cframe,environments.Environment env , Globals globals)
		{
			// Exactly two operands match: for (x y), x is bound to z112773 and y to m12774; one or
			// three operands give the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new environments.Binding(Symbols.xxxx.z112773,(streams.Flowable) exp.car));
				exp = (compounds.Compound) exp.cdr;
				cframe = cframe.addBinding(new environments.Binding(Symbols.xxxx.m12774,(streams.Flowable) exp.car));
				exp = (compounds.Compound) exp.cdr;
				return cframe;
			}
			else
				return streams.KStream.theEmptyStream;
		}
	}
}//end of namespace Zenletia.JLCA.Maps
