using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	/// <summary>
	/// RECONSTRUCTED: no class of this name, and no closure carrying these four rules under
	/// another name, exists in the sources. The module's loader (EnvironmentInitializer) creates it
	/// with ids 0 to 3 and defines them as check-for-cast (0), remove-parenthesis (1 and 2, two
	/// clauses of one function) and maps+set-request-dispatcher-info (3). Written in the style of
	/// the module's RuleClosure and RuleClosure3; what each rule does rests on this evidence:
	/// - remove-parenthesis: RuleClosure (maps+get-request-dispatcher-info) applies it to
	///   RequestRef and matches the head of the result against $call/$dot forms, so it strips the
	///   "$parenthesis" tag (TranslatorSymbols.Parenthesis, used nowhere else in the holder's
	///   users). Other modules match that tag with exactly one operand. Clauses of one name are
	///   tried newest first, so clause 2 is the tag clause and clause 1 the catch-all that returns
	///   the argument unchanged (the same layout as change-ref-name in RuleClosure3, whose lowest
	///   id is the identity clause). That clause 2 strips nested parentheses by calling
	///   remove-parenthesis again, rather than one level only, is a judgement from the name.
	/// - maps+set-request-dispatcher-info: the get side reads
	///   (gethash (request-ref get-complete-name) (*current-method* request-dispatcher-info)), and
	///   "puthash" (TranslatorSymbols.PutHash) is otherwise unused; so this stores its second
	///   argument under the first argument's complete name in the current method's table. The
	///   argument order (ref, info) and the use of RequestRef and Info as its variables are not
	///   evidenced beyond the get side's names; no caller exists in the sources. Unlike the get
	///   side it does not check that *current-method* is set.
	/// - check-for-cast: THIN. Nothing in the sources calls it; only its name, its single clause
	///   and the otherwise unused "%cast" tag (TranslatorSymbols.Cast) speak for it. It is written
	///   as the plainest total reading of one clause: TRUE when its one argument is a %cast form,
	///   FALSE otherwise.
	/// </summary>
	public class IndexedFilterStream:ClosureAtom
	{
		private int closureid = 0;
		
		public IndexedFilterStream(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rev = null;
			Flowable vmatch = null;
			switch (closureid)
			{
				// Rule 3 (maps+set-request-dispatcher-info) stores Info for RequestRef.
				case 3:
					vmatch = BindRequestAndInfo(args, env, globals);
					if (vmatch != KStream.theEmptyStream)
						rev = StoreRequestDispatcherInfo(env.adjoin((Frame)vmatch.getHead()), globals);
					break;
				// Rule 2 (remove-parenthesis) takes a $parenthesis form apart.
				case 2:
					vmatch = MatchParenthesisArgument(args, env, globals);
					if (vmatch != KStream.theEmptyStream)
						rev = RemoveInnerParenthesis(env.adjoin((Frame)vmatch.getHead()), globals);
					break;
				// Rule 1 (remove-parenthesis) returns its argument unchanged.
				case 1:
					vmatch = BindSingleExpression(args, env, globals);
					if (vmatch != KStream.theEmptyStream)
						rev = ReturnExpression(env.adjoin((Frame)vmatch.getHead()), globals);
					break;
				// Rule 0 (check-for-cast) tells whether its argument is a cast.
				case 0:
					vmatch = BindSingleExpression(args, env, globals);
					if (vmatch != KStream.theEmptyStream)
						rev = TestCastForm(env.adjoin((Frame)vmatch.getHead()), globals);
					break;
			}
			// When no rule matched, the outcome depends on exp. CallXOperator gives the empty
			// stream, a symbol is returned as it is, and anything else throws. A null exp reports
			// "Out of the language".
			if (vmatch == KStream.theEmptyStream)
			{
				if (exp == TranslatorSymbols.CallXOperator)
					rev = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					rev = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return rev;
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to Exp. Used by rules 0 and 1.
		/// </summary>
		public Flowable BindSingleExpression(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Exp, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries the bound Exp against the %cast tag from an empty frame; only the tag is checked,
		/// not the operands.
		/// </summary>
		public Flowable TestCastForm(Environment env, Globals globals)
		{
			Sexp evaled = env.lookupVariable(TranslatorSymbols.Exp).getHead();
			Frame cframe = PairFrame.nil;
			if (MatchCastForm(evaled, cframe, env, globals) != KStream.theEmptyStream)
				return Globals.TRUE;
			else
				return Globals.FALSE;
		}
		
		public Flowable MatchCastForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.Cast)) != null)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnExpression(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslatorSymbols.Exp);
		}
		
		/// <summary>
		/// Needs exactly one argument, which must be a $parenthesis form.
		/// </summary>
		public Flowable MatchParenthesisArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchParenthesisForm(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchParenthesisForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.Parenthesis)) != null)
				return BindParenthesisOperand(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The $parenthesis form must hold exactly one operand, which is bound to Exp.
		/// </summary>
		public Flowable BindParenthesisOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Exp, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies remove-parenthesis again to the operand, so nested parentheses all go; the
		/// catch-all clause 1 ends the recursion.
		/// </summary>
		public Flowable RemoveInnerParenthesis(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslatorSymbols.RemoveParenthesis).apply(env.lookupVariable(TranslatorSymbols.Exp).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Needs exactly two arguments: the first is bound to RequestRef, the second to Info.
		/// </summary>
		public Flowable BindRequestAndInfo(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.RequestRef, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Info, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// (puthash (request-ref get-complete-name) (*current-method* request-dispatcher-info) info):
		/// the key and the table are built exactly as RuleClosure.PrepareRule builds them for
		/// gethash, so the get side finds what is stored here. Answers what puthash answers, the
		/// stored value.
		/// </summary>
		public Flowable StoreRequestDispatcherInfo(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslatorSymbols.PutHash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp)TranslatorSymbols.GetCompleteName, (Compound)Compound.nil), env.lookupVariable(TranslatorSymbols.RequestRef)).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp)TranslatorSymbols.RequestDispatcherInfo, (Compound)Compound.nil), env.lookupVariable(TranslatorSymbols.CurrentMethod)).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TranslatorSymbols.Info).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals);
		}
	}
}
