/*
 * Provides four closures picked by an integer id, each accepting exactly one argument. apply runs
 * a matcher on the argument list that returns a frame on success or the empty stream on failure,
 * then runs the paired body in env extended with that frame. Ids 3 and 2 require the argument to
 * be a given keyword and then call a stored procedure with no arguments. Ids 1 and 0 bind the
 * argument in the new frame. Failed matches fall back on exp as SolutionSearchClosure does.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	public class SymbolFormClosure:ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element list whose element equals m24604, or is a typed
		/// expression whose inner expression equals it. For example, (m24604) yields the empty
		/// frame, while () or a two-element list yields the empty stream. The nested ifs run the
		/// typed check only when the plain comparison fails.
		/// </summary>
		public Flowable ValidateBindingSymbol(Compound exp, Environment env, Globals globals)
		{
			Frame frame =
				PairFrame.nil;
			if(exp!=Compound.nil &&  exp.cdr==Compound.nil) {
				if(!exp.car.equalp(Keywords.m24604))
				if(!exp.car.typedExpressionp () ||
				!exp.car.@getExpression().equalp(Keywords.m24604))
				return KStream.theEmptyStream;
				return frame;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 3: calls the procedure in z124601 with no arguments and a null exp.
		/// </summary>
		public Flowable ApplyFirstProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(Keywords.z124601).apply(
			Compound.nil,
			null, globals);
		}
		/// <summary>
		/// Same test as ValidateBindingSymbol, made against z124597.
		/// </summary>
		public Flowable ValidateSingleSymbol(Compound exp, Environment env, Globals globals)
		{
			Frame frame =
				PairFrame.nil;
			if(exp!=Compound.nil &&  exp.cdr==Compound.nil) {
				if(!exp.car.equalp(Keywords.z124597))
				if(!exp.car.typedExpressionp () ||
				!exp.car.@getExpression().equalp(Keywords.z124597))
				return KStream.theEmptyStream;
				return frame;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 2: calls the procedure in m24594 the same way.
		/// </summary>
		public Flowable ApplySecondProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(Keywords.m24594).apply(
			Compound.nil,
			null, globals);
		}
		/// <summary>
		/// Binds z124481 to the single argument in a fresh frame, so BindValueToVariable can read
		/// it once apply adjoins the frame. Any list that is not one element long gives the empty
		/// stream.
		/// </summary>
		public Flowable CollectSymbolBinding(Compound exp, Environment env, Globals globals)
		{
			Frame frame =
				PairFrame.nil;
			if(exp!=Compound.nil &&  exp.cdr==Compound.nil) {
				frame=frame.addBinding(new Binding(Keywords.z124481, exp.car));
				return frame;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Copies the argument that CollectSymbolBinding bound as z124481 into z124437, and returns
		/// what setVariable returns.
		/// </summary>
		public Flowable BindValueToVariable(Environment env, Globals globals)
		{
			return env.setVariable(Keywords.z124437,
				env.lookupVariable(Keywords.z124481));
		}
		/// <summary>
		/// Binds m24478 to the single argument. EmptyResult, its body, ignores that binding, so id
		/// 0 maps any one-element list to Compound.nil.
		/// </summary>
		public Flowable CollectFirstBinding(Compound exp, Environment env, Globals globals)
		{
			Frame frame =
				PairFrame.nil;
			if(exp!=Compound.nil &&  exp.cdr==Compound.nil) {
				frame=frame.addBinding(new Binding(Keywords.m24478, exp.car));
				return frame;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		private int closureid=0;

		public SymbolFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid=cid;
		}

		/// <summary>
		/// Each body runs only when its matcher did not return the empty stream, and the frame
		/// adjoined is the head of the returned Frame. An id without a case leaves tmp null, skips
		/// the fallback and returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable tmp = null;
			switch(closureid) 
			{
				case 	3:
				tmp = ValidateBindingSymbol(args, env, globals);
				if(tmp!=KStream.theEmptyStream)
				ret = ApplyFirstProcedure(env.adjoin((Frame)tmp.getHead()),globals);
				break;
				case 	2:
				tmp = ValidateSingleSymbol(args, env, globals);
				if(tmp!=KStream.theEmptyStream)
				ret = ApplySecondProcedure(env.adjoin((Frame)tmp.getHead()),globals);
				break;
				case 	1:
				tmp = CollectSymbolBinding(args, env, globals);
				if(tmp!=KStream.theEmptyStream)
				ret = BindValueToVariable(env.adjoin((Frame)tmp.getHead()),globals);
				break;
				case 	0:
				tmp = CollectFirstBinding(args, env, globals);
				if(tmp!=KStream.theEmptyStream)
				ret = EmptyResult(env.adjoin((Frame)tmp.getHead()),globals);
				break;
			}
			// Unmatched arguments: the keyword z125079 as exp gives the empty stream, any other
			// symbol is returned unchanged, and anything else throws UnknownErrorException.
			if(tmp==KStream.theEmptyStream)
			if (exp ==Keywords.z125079)
				ret= KStream.theEmptyStream;
			else if (exp is SymbolAtom)
				ret= exp;
			else  throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
			return ret;
		}
	}
}
