/*
 * Implements four runtime closures, chosen by the id given at construction. Each one binds its
 * argument list through a pattern and, on success, runs a body in the captured environment
 * extended with the bound frame. Id 0 compares two numeric strings. Id 1 unwraps a numeric
 * literal, classifies it as hex, octal or decimal, and picks byte, short, integer or long from
 * limit comparisons. Id 2 returns the empty list, and id 3 issues a warning statement when a hex
 * literal's digits reach a threshold. Deferred steps travel as integer labels inside
 * GenericInternalFunction, GenericPromise and ifinternalfunction objects and come back through
 * call and ifmethod, so each label's state layout must agree between where it is built and where
 * it is read.
 */
#pragma warning disable 109
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


#pragma warning disable 1591 

namespace Zenletia.JLCA.Closures4
{
	/// <summary>
	/// Closure whose behaviour is fixed by closureid. The inherited env field holds the captured
	/// environment, which apply and labels 5 and 14 extend with each bound frame.
	/// </summary>
	public class SpecialFormClosure:ClosureAtom
	{
		/// <summary>
		/// Resolves the branch labels held by ifinternalfunction objects built in this class. Each
		/// carries two labels. As the constant TRUE tests below show, for example
		/// TRUE.flatmap(ifinternalfunction(1852, 1851)) reaching DollarLong, the first label runs
		/// for a true test and the second for a false one.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				// TryEvaluateDefinition found no literal at or above the threshold, so the
				// statement is just TRUE.
				case 1891: 
					result = Globals.TRUE;
					break;
				
				// TryEvaluateDefinition found a matching literal. PrintWarning is applied to the
				// LogmHexadecimalLiteralDifferent1173 value, and the result is handed to
				// StatementsControl through MUtils.theexecuting with an AddPreStats compound.
				case 1892: 
					result = MUtils.theexecuting(new Compound(SymbolNames.AddPreStats, Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply((Flowable) env.lookupVariable(SymbolNames.PrintWarning).apply((Flowable) (env.lookupVariable(SymbolNames.LogmHexadecimalLiteralDifferent1173).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				
				// NumericExpressionVal equals Markers.NoValue, so the type comes from GetType on
				// the original Expression binding, not on the unwrapped NumericExpression.
				case 1863: 
					result = ((Flowable) env.lookupVariable(SymbolNames.GetType).apply((Flowable) (env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil)), null, globals));
					break;
				
				// A value was found, so the flags set by EvaluateConditional are tested: hex here,
				// then octal at 1859, then decimal at 1849.
				case 1864: 
					result = ((Flowable) env.lookupVariable(SymbolNames.IsHexExpression).flatmap(new ifinternalfunction(1860, 1859, this, env, globals)));
					break;
				
				// 1861 and 1862 invert the IsEqual test against NoValue: a real value gives TRUE
				// and leads to 1864, while NoValue gives FALSE and leads to 1863.
				case 1861: 
					result = Globals.TRUE;
					break;
				
				case 1862: 
					result = Globals.FALSE;
					break;
				
				case 1859: 
					result = ((Flowable) env.lookupVariable(SymbolNames.IsOctalExpression).flatmap(new ifinternalfunction(1850, 1849, this, env, globals)));
					break;
				
				// Hex chain: each NumericStringCiLessOrEqual against the next wider limit picks
				// the narrowest type. At or below HexByteLimit gives DollarByte (1858); otherwise
				// 1857 tries HexShortLimit and 1855 tries HexIntLimit.
				case 1860: 
					result = ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiLessOrEqual).apply((Flowable) (env.lookupVariable(SymbolNames.NumericExpressionVal).cross(Compound.consFunc, ((Sexp) Markers.HexByteLimit).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new ifinternalfunction(1858, 1857, this, env, globals)));
					break;
				
				case 1857: 
					result = ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiLessOrEqual).apply((Flowable) (env.lookupVariable(SymbolNames.NumericExpressionVal).cross(Compound.consFunc, ((Sexp) Markers.HexShortLimit).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new ifinternalfunction(1856, 1855, this, env, globals)));
					break;
				
				case 1858: 
					result = ((Flowable) env.lookupVariable(SymbolNames.DollarByte).apply(Compound.nil, null, globals));
					break;
				
				case 1855: 
					result = ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiLessOrEqual).apply((Flowable) (env.lookupVariable(SymbolNames.NumericExpressionVal).cross(Compound.consFunc, ((Sexp) Markers.HexIntLimit).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new ifinternalfunction(1854, 1853, this, env, globals)));
					break;
				
				case 1856: 
					result = ((Flowable) env.lookupVariable(SymbolNames.DollarShort).apply(Compound.nil, null, globals));
					break;
				
				// No wider limit remains, so a constant TRUE test sends every hex value above the
				// int limit to DollarLong at 1852.
				case 1853: 
					result = ((Flowable) Globals.TRUE).flatmap(new ifinternalfunction(1852, 1851, this, env, globals));
					break;
				
				case 1854: 
					result = ((Flowable) env.lookupVariable(SymbolNames.DollarInteger).apply(Compound.nil, null, globals));
					break;
				
				case 1851: 
					result = Globals.FALSE;
					break;
				
				case 1852: 
					result = env.lookupVariable(SymbolNames.DollarLong).apply(Compound.nil, null, globals);
					break;
				
				case 1849: 
					result = ((Flowable) env.lookupVariable(SymbolNames.IsDecimalExpression).flatmap(new ifinternalfunction(1840, 1839, this, env, globals)));
					break;
				
				// Octal chain, the same shape as the hex one but using the Octal limits: byte
				// 1848, short 1846, integer 1844, otherwise long 1842.
				case 1850: 
					result = ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiLessOrEqual).apply((Flowable) (env.lookupVariable(SymbolNames.NumericExpressionVal).cross(Compound.consFunc, ((Sexp) Markers.OctalByteLimit).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new ifinternalfunction(1848, 1847, this, env, globals)));
					break;
				
				case 1847: 
					result = ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiLessOrEqual).apply((Flowable) (env.lookupVariable(SymbolNames.NumericExpressionVal).cross(Compound.consFunc, ((Sexp) Markers.OctalShortLimit).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new ifinternalfunction(1846, 1845, this, env, globals)));
					break;
				
				case 1848: 
					result = ((Flowable) env.lookupVariable(SymbolNames.DollarByte).apply(Compound.nil, null, globals));
					break;
				
				case 1845: 
					result = ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiLessOrEqual).apply((Flowable) (env.lookupVariable(SymbolNames.NumericExpressionVal).cross(Compound.consFunc, ((Sexp) Markers.OctalIntLimit).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new ifinternalfunction(1844, 1843, this, env, globals)));
					break;
				
				case 1846: 
					result = ((Flowable) env.lookupVariable(SymbolNames.DollarShort).apply(Compound.nil, null, globals));
					break;
				
				case 1843: 
					result = ((Flowable) Globals.TRUE).flatmap(new ifinternalfunction(1842, 1841, this, env, globals));
					break;
				
				case 1844: 
					result = ((Flowable) env.lookupVariable(SymbolNames.DollarInteger).apply(Compound.nil, null, globals));
					break;
				
				case 1841: 
					result = Globals.FALSE;
					break;
				
				case 1842: 
					result = env.lookupVariable(SymbolNames.DollarLong).apply(Compound.nil, null, globals);
					break;
				
				// Neither hex nor octal flag was set and IsDecimalExpression was FALSE, so the
				// constant TRUE test routes to 1830, which asks GetType about the Expression.
				case 1839: 
					result = ((Flowable) Globals.TRUE).flatmap(new ifinternalfunction(1830, 1829, this, env, globals));
					break;
				
				// Decimal chain using the Decimal limits: byte 1838, short 1836, integer 1834,
				// otherwise long 1832.
				case 1840: 
					result = ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiLessOrEqual).apply((Flowable) (env.lookupVariable(SymbolNames.NumericExpressionVal).cross(Compound.consFunc, ((Sexp) Markers.DecimalByteLimit).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new ifinternalfunction(1838, 1837, this, env, globals)));
					break;
				
				case 1837: 
					result = ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiLessOrEqual).apply((Flowable) (env.lookupVariable(SymbolNames.NumericExpressionVal).cross(Compound.consFunc, ((Sexp) Markers.DecimalShortLimit).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new ifinternalfunction(1836, 1835, this, env, globals)));
					break;
				
				case 1838: 
					result = ((Flowable) env.lookupVariable(SymbolNames.DollarByte).apply(Compound.nil, null, globals));
					break;
				
				case 1835: 
					result = ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiLessOrEqual).apply((Flowable) (env.lookupVariable(SymbolNames.NumericExpressionVal).cross(Compound.consFunc, ((Sexp) Markers.DecimalIntLimit).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new ifinternalfunction(1834, 1833, this, env, globals)));
					break;
				
				case 1836: 
					result = ((Flowable) env.lookupVariable(SymbolNames.DollarShort).apply(Compound.nil, null, globals));
					break;
				
				case 1833: 
					result = ((Flowable) Globals.TRUE).flatmap(new ifinternalfunction(1832, 1831, this, env, globals));
					break;
				
				case 1834: 
					result = env.lookupVariable(SymbolNames.DollarInteger).apply(Compound.nil, null, globals);
					break;
				
				case 1831: 
					result = Globals.FALSE;
					break;
				
				case 1832: 
					result = env.lookupVariable(SymbolNames.DollarLong).apply(Compound.nil, null, globals);
					break;
				
				case 1829: 
					result = Globals.FALSE;
					break;
				
				case 1830: 
					result = ((Flowable) env.lookupVariable(SymbolNames.GetType).apply((Flowable) (env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil)), null, globals));
					break;
				
				// Labels not listed leave result null.
				default: 
					break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Resumes continuations created with GenericInternalFunction or GenericPromise. The label
		/// picks the step and state holds the values captured at creation, in a fixed order. arg is
		/// the element the stream supplied, either a Frame or a test answer. Changing an object[]
		/// at a creation site means changing the matching case here.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Label 0: last step of the id-0 comparison, inspecting the Equal answer.
				case 0: 
					result = ReduceConditionValue(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				// Label 1: inspects the Greater answer, which may start the Equal query.
				case 1: 
					result = ReduceConditionForm(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				// Label 2: the LongSuffixAlt alternative promised by EvaluateBranchItem.
				case 2: 
					result = MatchBranchCheck((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				// Label 3: resumes the suffix search one cell after the position that already
				// matched. It keeps iseg so that ValChars still starts at the first character.
				case 3: 
					result = ExpandBranchSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				// Label 4: filter for ResolveMatchResult. It yields the captured frame for each
				// non-FALSE IsInteger answer and nothing otherwise.
				case 4: 
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return ((Flowable) KStream.theEmptyStream);
					break;
				
				case 5: 
					// Label 5: id 2 in CallXOperator mode. Each solution's head frame extends the
					// closure's own env field, since call receives no environment. The extended
					// environment is stored in InternalFunction.addjoinresult before the body
					// runs.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = EmptyList(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				// Label 6: the LongSuffix alternative promised by ExpandOperands.
				case 6: 
					result = MatchSymbolLiteral((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 7: 
					// Label 7: a suffix character matched. LPostfix becomes TRUE only if that
					// character is the last one, because BindSingleFrame needs the rest of the
					// list to be nil.
					result = BindSingleFrame(new Compound(Globals.TRUE, ((Compound) state[0]).cdr), (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Label 8: continues the prefix search of ExpandSegment from the next cell, using
				// the frame from before HexNumber was bound.
				case 8: 
					result = ExpandSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				// Label 9: the same filter as label 4, applied to multi-valued threshold answers
				// in label 10.
				case 9: 
					if ((object) arg != (object) Globals.FALSE)
						result = (Flowable) state[0];
					else
						return ((Flowable) KStream.theEmptyStream);
					break;
				
				case 10: 
					// Label 10: keeps a HexNumber/LPostfix frame only when BuildAppendedList's
					// comparison is not FALSE. A singleton answer is decided at once and returns
					// the frame arg itself. A longer stream is filtered lazily through label 9.
					Flowable matches = null;
					matches = BuildAppendedList(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]);
					if (matches == KStream.theEmptyStream)
						result = ((Flowable) KStream.theEmptyStream);
					else
					{
						if (matches.isSingletonStream())
						{
							if ((object) matches != (object) Globals.FALSE)
								return arg;
							return ((Flowable) KStream.theEmptyStream);
						}
						return ((Flowable) matches.flatmap(new GenericInternalFunction(this, 9 , new object[]{arg})));
					}
					break;
				
				// Label 11: the ($Double) alternative for id 3's first argument.
				case 11: 
					result = EvaluateStep((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				// Label 12: the ($Minus ($HexValue v)) alternative for id 3's second argument.
				case 12: 
					result = EvaluateExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				// Label 13: the first argument of id 3 matched, so the rest of the list must hold
				// exactly one operand.
				case 13: 
					result = EvaluateSingle((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 14: 
					// Label 14: id 3 in CallXOperator mode, built like label 5 but running
					// EvaluateAndAdjoin.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = EvaluateAndAdjoin(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				default: 
					break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Chooses the pattern and body in apply. Ids outside 0 to 3 leave k null, so apply returns
		/// null without raising.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// cid fixes the behaviour, and env becomes the captured environment through the base
		/// constructor.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Binds args with the id's pattern and, on success, runs the body in this.env extended
		/// with the bound frame. For ids 2 and 3, exp works as a mode: when it is
		/// SymbolNames.CallXOperator every pattern solution runs through flatmap; otherwise only
		/// the first frame, from getHead, is used. Ids 0 and 1 always take the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable k = null;
			switch (closureid)
			{
				
				// Id 3: the hex literal threshold check.
				case 3: 
					k = EvaluateSequence(args, env, globals);
					if (k != (Flowable) KStream.theEmptyStream)
						if (exp != (Sexp) SymbolNames.CallXOperator)
							result = EvaluateAndAdjoin(this.env.adjoin((Frame) k.getHead()), globals);
						else
							result = ((Flowable) k.flatmap(new GenericInternalFunction(this, 14 , new object[]{globals}))); 
					break;
				
				// Id 2: the segment pattern always matches, so the body always runs.
				case 2: 
					k = ExpandDefinitionList(args, env, globals);
					if (k != (Flowable) KStream.theEmptyStream)
						if (exp != (Sexp) SymbolNames.CallXOperator)
							result = EmptyList(this.env.adjoin((Frame) k.getHead()), globals);
						else
							result = ((Flowable) k.flatmap(new GenericInternalFunction(this, 5 , new object[]{globals}))); 
					break;
				
				// Id 1: typing of a single numeric expression.
				case 1: 
					k = BindSingleOperand(args, env, globals);
					if (k != (Flowable) KStream.theEmptyStream)
						result = ApplyDefinitions(this.env.adjoin((Frame) k.getHead()), globals);
					break;
				
				// Id 0: comparison of exactly two strings.
				case 0: 
					k = BindPairFrame(args, env, globals);
					if (k != (Flowable) KStream.theEmptyStream)
						result = ReduceConditionTrue(this.env.adjoin((Frame) k.getHead()), globals);
					break;
				
				default: 
					
					break;
				
			}
			// No binding was found. In CallXOperator mode the call yields no solutions. Otherwise
			// a symbol passed as exp is returned as the result, and anything else raises
			// UnknownErrorException, with "Out of the language" when exp is null.
			if (k == (Flowable) KStream.theEmptyStream)
				if (exp == (Sexp) SymbolNames.CallXOperator)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}
		/// <summary>
		/// Pattern for id 3: (marker operand), where marker is ($Float) or ($Double) with no
		/// arguments. The first element is matched here, then label 13 checks that exactly one
		/// operand follows. An empty argument list has no solutions.
		/// </summary>
		public virtual Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable expr = EvaluateBindingPair(exp.car, cframe, env, globals);
				return ((Flowable) expr.flatmap(new GenericInternalFunction(this, 13 , new object[]{exp.cdr, env, globals})));
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a one-element list such as (op). Both nil and (a b) give the empty
			// stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ((Flowable) EvaluateOperand(exp.car, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Two alternatives for the operand, both binding Value to the inner v. ($HexValue v) is
		/// tried now and ($Minus ($HexValue v)) is deferred by the label-12 promise; interleave
		/// merges their solutions.
		/// </summary>
		public virtual Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_1 = cframe;
			Flowable expr = null;
			expr = MatchOperandForm(exp, cframe, env, globals);
			return ((Flowable) expr.interleave(new GenericPromise(this, 12 , new object[]{exp, cframe_1, env, globals})));
		}
		
		public virtual Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateExpressionChecked(exp, cframe, env, globals);
		}
		public virtual Flowable EvaluateExpressionChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null return from wfeFunctorCheckExpression is used as a compound headed by
			// $Minus, and its cdr is the argument list.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) SymbolNames.DollarMinus))) != null)
				return ((Flowable) MatchCdrSingle(((Compound) exp).cdr, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable MatchCdrSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// $Minus must have exactly one argument, which must itself be a $HexValue form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ((Flowable) MatchFirstOperand(exp.car, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable MatchFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) SymbolNames.DollarHexValue))) != null)
				return ((Flowable) BindFrameSingle(((Compound) exp).cdr, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable BindFrameSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds Value to the single $HexValue argument. More or fewer arguments fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Value, (Flowable) exp.car));
				return ((Flowable) cframe);
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Same $HexValue test as MatchFirstOperand, reached for the operand without a $Minus
		/// wrapper.
		/// </summary>
		public virtual Flowable MatchOperandForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) SymbolNames.DollarHexValue))) != null)
				return ((Flowable) BindFrameOperand(((Compound) exp).cdr, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable BindFrameOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Value, (Flowable) exp.car));
				return ((Flowable) cframe);
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		/// <summary>
		/// First-argument alternatives for id 3: ($Float) is tried directly and ($Double) is
		/// deferred by label 11. Neither adds a binding, so the frame passes through unchanged.
		/// </summary>
		public virtual Flowable EvaluateBindingPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_1 = cframe;
			Flowable expr = null;
			expr = MatchEmptyForm(exp, cframe, env, globals);
			return ((Flowable) expr.interleave(new GenericPromise(this, 11 , new object[]{exp, cframe_1, env, globals})));
		}
		
		public virtual Flowable EvaluateStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStepForm(exp, cframe, env, globals);
		}
		public virtual Flowable MatchStepForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) SymbolNames.DollarDouble))) != null)
				return ((Flowable) ReturnFrameIfEmpty(((Compound) exp).cdr, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches, so ($Double x) is rejected;
			// ReturnFrameIfEmptyTail applies the same rule to $Float.
			if (exp == Compound.nil)
				return ((Flowable) cframe);
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable MatchEmptyForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) SymbolNames.DollarFloat))) != null)
				return ((Flowable) ReturnFrameIfEmptyTail(((Compound) exp).cdr, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable ReturnFrameIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return ((Flowable) cframe);
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Body of id 3. TryEvaluateDefinition gives TRUE or FALSE, and the ifinternalfunction
		/// turns TRUE into the warning statement (1892) and FALSE into plain TRUE (1891).
		/// </summary>
		public virtual Flowable EvaluateAndAdjoin(Environment env, Globals globals)
		{
			return ((Flowable) TryEvaluateDefinition(env, globals).flatmap(new ifinternalfunction(1892, 1891, this, env, globals)));
		}
		
		/// <summary>
		/// Decides whether the bound Value is a string literal whose digits reach the threshold in
		/// BuildAppendedList. ExpandStringLiteral yields one frame per way of splitting off an
		/// optional trailing suffix, and label 10 keeps the frames that pass; any survivor gives
		/// TRUE. Non-strings, and strings with no passing split, give FALSE because ReturnFrameOf
		/// always matches.
		/// </summary>
		public virtual Flowable TryEvaluateDefinition(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.Value).getHead();
			Flowable results = null;
			Frame cframe = PairFrame.nil;
			Flowable r = ExpandStringLiteral(exp, cframe, env, globals);
			if ((object) (results = (Flowable) r.flatmap(new GenericInternalFunction(this, 10 , new object[]{env, globals}))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) results.getHead());
				return ((Flowable) Globals.TRUE);
			}
			else
				if ((object) (results = (Flowable) ReturnFrameOf(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) results.getHead());
				return ((Flowable) Globals.FALSE);
			}
			else
				return ((Flowable) Globals.FALSE);
		}
		
		public virtual Flowable ReturnFrameOf(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) cframe);
		}
		
		public virtual Flowable BuildAppendedList(Environment env, Globals globals)
		{
			// Turns the HexNumber segment back into a string by appending it onto nil, then
			// compares it with HexadecimalUnsignedLowerLiteralWithDiffBhvr using
			// NumericStringCiGreaterOrEqual. Label 10 treats any non-FALSE answer as a match.
			return ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiGreaterOrEqual).apply((Flowable) (env.lookupVariable(SymbolNames.String).apply((Flowable) (env.lookupVariable(SymbolNames.HexNumber).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.HexadecimalUnsignedLowerLiteralWithDiffBhvr).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		
		public virtual Flowable ExpandStringLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return TryExpandStringLiteral(exp, cframe, env, globals);
		}
		public virtual Flowable TryExpandStringLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only string atoms are split. Their characters become a list that ExpandCharList
			// scans from its first cell.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return ((Flowable) ExpandCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable ExpandCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) ExpandSegment(exp, exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Enumerates prefixes of the character list. s spans from iseg, the first cell, to the
		/// current cell; it is bound as HexNumber before the loop and widened by setEnd as the loop
		/// advances. The first success is returned together with a label-8 promise to continue.
		/// Example: for a, b, S with S equal to LongSuffix, the solutions are HexNumber=ab with
		/// LPostfix TRUE, then HexNumber=abS with LPostfix FALSE.
		/// </summary>
		public virtual Flowable ExpandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_1 = cframe;
			Flowable expr = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.HexNumber, (Flowable) s));
			for (; exp != Compound.nil; exp = exp.cdr, s.setEnd(exp))
				if ((object) (expr = ExpandSegmentTail(exp, cframe, env, globals)) != (Sexp) KStream.theEmptyStream)
					return ((Flowable) expr.interleave(new GenericPromise(this, 8 , new object[]{exp, iseg, cframe_1, env, globals})));
			// After the loop the nil tail always matches with LPostfix FALSE, so every string
			// yields at least the whole-string split.
			return ((Flowable) ExpandSegmentTail(exp, cframe, env, globals));
		}
		
		public virtual Flowable ExpandSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) ExpandSegmentChain(exp, cframe, env, globals));
		}
		
		public virtual Flowable ExpandSegmentChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// At nil the split ends with no suffix and LPostfix is FALSE. Otherwise the current
			// character must be a suffix marker and, through label 7, the last one. The
			// interleaved FALSE binding cannot match a non-nil tail.
			if (Compound.nil == exp)
				return ((Flowable) BindSingleFrame(new Compound(Globals.FALSE, exp), cframe, env, globals));
			else
			{
				Flowable a = ExpandHead(exp.car, cframe, env, globals);
				if (a != (Flowable) KStream.theEmptyStream)
					return ((Flowable) a.flatmap(new GenericInternalFunction(this, 7 , new object[]{exp, env, globals})).interleave(BindSingleFrame(new Compound(Globals.FALSE, exp), cframe, env, globals)));
				else
					return ((Flowable) BindSingleFrame(new Compound(Globals.FALSE, exp), cframe, env, globals));
			}
		}
		public virtual Flowable ExpandHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandOperands(exp, cframe, env, globals);
		}
		/// <summary>
		/// Takes a one-element list (flag) and binds LPostfix to flag. Callers build it as (TRUE .
		/// rest) or (FALSE . rest), so it matches only when rest is nil.
		/// </summary>
		public virtual Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.LPostfix, (Flowable) exp.car));
				return ((Flowable) cframe);
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Suffix test for one character: LongSuffixAlt is tried now and LongSuffix is deferred
		/// through label 6. Either one leaves the frame unchanged.
		/// </summary>
		public virtual Flowable ExpandOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_1 = cframe;
			Flowable expr = null;
			expr = MatchKeyword(exp, cframe, env, globals);
			return ((Flowable) expr.interleave(new GenericPromise(this, 6 , new object[]{exp, cframe_1, env, globals})));
		}
		
		public virtual Flowable MatchSymbolLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches by equalp against the marker, adding no binding.
			if (!exp.equalp(((Sexp) Markers.LongSuffix)))
				return ((Flowable) KStream.theEmptyStream);
			else
				return ((Flowable) cframe);
		}
		
		public virtual Flowable MatchKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(((Sexp) Markers.LongSuffixAlt)))
				return ((Flowable) KStream.theEmptyStream);
			else
				return ((Flowable) cframe);
		}
		
		/// <summary>
		/// Pattern for id 2: binds X to a segment covering the whole argument list, so every list
		/// matches, nil included.
		/// </summary>
		public virtual Flowable ExpandDefinitionList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ((Flowable) BindSegmentFrame(exp, exp, cframe, env, globals));
		}
		
		public virtual Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = ((Frame) cframe.addBinding(new Binding(SymbolNames.X, ((Flowable) new SegmentAtom(exp, ((Compound) Compound.nil))))));
		}
		
		/// <summary>
		/// Body of id 2: the result is always the empty list, whatever is bound.
		/// </summary>
		public virtual Flowable EmptyList(Environment env, Globals globals)
		{
			return ((Flowable) Compound.nil);
		}
		
		/// <summary>
		/// Pattern for id 1: exactly one argument, bound as Expression.
		/// </summary>
		public virtual Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Expression, (Flowable) exp.car));
				return ((Flowable) cframe);
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Body of id 1, where the order matters. NumericExpression starts as Expression and is
		/// unwrapped first by ProcessNamedDefinition ($Minus) and then by ProcessDefinitions
		/// ($TypeChar). So ($Minus ($TypeChar e c)) ends as e, while ($TypeChar ($Minus e) c) keeps
		/// the $Minus. The three flags are defined as FALSE before EvaluateConditional runs, so its
		/// branches have a defined flag to set. Result then maps NumericExpressionVal to a type
		/// through the ifmethod chains.
		/// </summary>
		public virtual Flowable ApplyDefinitions(Environment env, Globals globals)
		{
			
			((Sexp) env.defineVariable(SymbolNames.NumericExpression, env.lookupVariable(SymbolNames.Expression))).forceAllSolutions();
			((Flowable) ProcessNamedDefinition(env, globals)).forceAllSolutions();
			((Flowable) ProcessDefinitions(env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.IsDecimalExpression, ((Flowable) Globals.FALSE))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.IsOctalExpression, ((Flowable) Globals.FALSE))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.IsHexExpression, ((Flowable) Globals.FALSE))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.NumericExpressionVal, ((Flowable) EvaluateConditional(env, globals)))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.Result, (env.lookupVariable(SymbolNames.IsEqual).apply((Flowable) (env.lookupVariable(SymbolNames.NumericExpressionVal).cross(Compound.consFunc, ((Sexp) Markers.NoValue).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new ifinternalfunction(1862, 1861, this, env, globals)).flatmap(new ifinternalfunction(1864, 1863, this, env, globals))))).forceAllSolutions();
			return ((Flowable) env.lookupVariable(SymbolNames.Result));
		}
		
		/// <summary>
		/// Classifies NumericExpression by its head, and the first match wins. $HexValue sets
		/// IsHexExpression and strips a trailing suffix; $OctValue sets IsOctalExpression.
		/// $FloatValue, an integer according to IsInteger (converted by NumberToString), and
		/// $InvalidNumber each set IsDecimalExpression. Anything else reaches the BindPatternFrame
		/// catch-all and yields Markers.NoValue.
		/// </summary>
		public virtual Flowable EvaluateConditional(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.NumericExpression).getHead();
			Flowable results = null;
			Frame cframe = PairFrame.nil;
			if ((object) (results = TryMatchBranch(expr, cframe, env, globals)) != KStream.theEmptyStream)
				return ((Flowable) ApplyFalseBranch(env.adjoin((Frame) results.getHead()), globals));
			else
				if ((object) (results = (Flowable) MatchConsequent(expr, cframe, env, globals)) != KStream.theEmptyStream)
				return ((Flowable) ApplyAlternativeBranch(env.adjoin((Frame) results.getHead()), globals));
			else
				if ((object) (results = (Flowable) MatchAlternative(expr, cframe, env, globals)) != KStream.theEmptyStream)
				return ((Flowable) FinishTrueBranch(env.adjoin((Frame) results.getHead()), globals));
			else
				if ((object) (results = ResolveMatchResult(BindMatchResult(expr, cframe, env, globals), env, globals)) != KStream.theEmptyStream)
				return ((Flowable) ApplyTrueBranch(env.adjoin((Frame) results.getHead()), globals));
			else
				if ((object) (results = MatchOtherwise(expr, cframe, env, globals)) != KStream.theEmptyStream)
				return ((Flowable) FinishElseBranch(env.adjoin((Frame) results.getHead()), globals));
			else
				if ((object) (results = (Flowable) BindPatternFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) results.getHead());
				return ((Flowable) ((Sexp) Markers.NoValue));
			}
			else
				return ((Flowable) Globals.FALSE);
		}
		
		public virtual Flowable BindPatternFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Catch-all pattern: binds X to any expression, so it never fails.
			cframe = cframe.addBinding(new Binding(SymbolNames.X, ((Flowable) expr)));
			return ((Flowable) cframe);
		}
		
		public virtual Flowable FinishElseBranch(Environment env, Globals globals)
		{
			env.setVariable(SymbolNames.IsDecimalExpression, ((Flowable) Globals.TRUE)).forceAllSolutions();
			return ((Flowable) env.lookupVariable(SymbolNames.Val));
		}
		
		public virtual Flowable MatchOtherwise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches a one-argument $InvalidNumber form and binds its argument as Val.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) SymbolNames.DollarInvalidNumber))) != null)
				return ((Flowable) BindOtherwiseFrame(((Compound) exp).cdr, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable BindOtherwiseFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Val, (Flowable) exp.car));
				return ((Flowable) cframe);
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable ApplyTrueBranch(Environment env, Globals globals)
		{
			// Integer case: marks the expression as decimal and returns Val converted by
			// NumberToString rather than Val itself.
			env.setVariable(SymbolNames.IsDecimalExpression, ((Flowable) Globals.TRUE)).forceAllSolutions();
			return ((Flowable) env.lookupVariable(SymbolNames.NumberToString).apply((Flowable) (env.lookupVariable(SymbolNames.Val).cross(Compound.consFunc, Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Guards the unconditional Val binding with IsInteger(Val). An empty test gives no match.
		/// A single answer keeps the frame unless it is FALSE. A multi-valued answer is filtered
		/// lazily by label 4.
		/// </summary>
		public virtual Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return ((Flowable) KStream.theEmptyStream);
			else
			{
				Flowable quest = null;
				quest = ApplyMatchRules(env.adjoin((Frame) matchresult), globals);
				if (quest == KStream.theEmptyStream)
					quest = ((Flowable) KStream.theEmptyStream);
				else
					if (quest.isSingletonStream())
					if (quest != (Flowable) Globals.FALSE)
					quest = ((Flowable) matchresult);
				else
					quest = ((Flowable) KStream.theEmptyStream);
				else
					quest = ((Flowable) quest.flatmap(new GenericInternalFunction(this, 4 , new object[]{matchresult})));
				return quest;
			}

		}
		
		public virtual Flowable ApplyMatchRules(Environment env, Globals globals)
		{
			return ((Flowable) env.lookupVariable(SymbolNames.IsInteger).apply((Flowable) (env.lookupVariable(SymbolNames.Val).cross(Compound.consFunc, Compound.nil)), null, globals));
		}
		
		public virtual Flowable BindMatchResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches any expression; ResolveMatchResult then decides whether the frame survives.
			cframe = cframe.addBinding(new Binding(SymbolNames.Val, (Flowable) exp));
			return ((Flowable) cframe);
		}
		
		public virtual Flowable FinishTrueBranch(Environment env, Globals globals)
		{
			env.setVariable(SymbolNames.IsDecimalExpression, ((Flowable) Globals.TRUE)).forceAllSolutions();
			return ((Flowable) env.lookupVariable(SymbolNames.Val));
		}
		
		public virtual Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches a one-argument $FloatValue form, which FinishTrueBranch treats as decimal.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) SymbolNames.DollarFloatValue))) != null)
				return ((Flowable) BindAlternativeFrame(((Compound) exp).cdr, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable BindAlternativeFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Val, (Flowable) exp.car));
				return ((Flowable) cframe);
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable ApplyAlternativeBranch(Environment env, Globals globals)
		{
			env.setVariable(SymbolNames.IsOctalExpression, ((Flowable) Globals.TRUE)).forceAllSolutions();
			return ((Flowable) env.lookupVariable(SymbolNames.Val));
		}
		
		public virtual Flowable MatchConsequent(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches a one-argument $OctValue form, which ApplyAlternativeBranch treats as octal.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) SymbolNames.DollarOctValue))) != null)
				return ((Flowable) BindConsequentFrame(((Compound) exp).cdr, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable BindConsequentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Val, (Flowable) exp.car));
				return ((Flowable) cframe);
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable ApplyFalseBranch(Environment env, Globals globals)
		{
			// Hex case: marks the expression as hex and returns the digits with any trailing
			// suffix removed.
			env.setVariable(SymbolNames.IsHexExpression, ((Flowable) Globals.TRUE)).forceAllSolutions();
			return ((Flowable) ExpandBranchBody(env, globals));
		}
		
		/// <summary>
		/// If Val is a string whose last character is LongSuffix or LongSuffixAlt, returns a string
		/// rebuilt from the characters before it, using the first solution via getHead. Otherwise,
		/// including for non-strings and the empty string, Val is returned unchanged through the X
		/// catch-all.
		/// </summary>
		public virtual Flowable ExpandBranchBody(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.Val).getHead();
			Flowable results = null;
			Frame cframe = PairFrame.nil;
			if ((object) (results = (Flowable) MatchBranchCondition(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) results.getHead());
				return ((Flowable) env.lookupVariable(SymbolNames.String).apply((Flowable) (env.lookupVariable(SymbolNames.ValChars).cross(Compound.appendFunc, Compound.nil)), null, globals));
			}
			else
				if ((object) (results = (Flowable) BindBranchFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) results.getHead());
				return ((Flowable) env.lookupVariable(SymbolNames.X));
			}
			else
				return ((Flowable) Globals.FALSE);
		}
		
		public virtual Flowable BindBranchFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.X, (Flowable) expr));
			return ((Flowable) cframe);
		}
		
		public virtual Flowable MatchBranchCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return ((Flowable) ExpandBranchString(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable ExpandBranchString(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) ExpandBranchSegment(exp, exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Works like ExpandSegment but binds ValChars, and accepts only a position holding the
		/// final character when that character is a suffix. Unlike ExpandSegment there is no match
		/// at the nil tail, so a string with no suffix gives the empty stream. Example: for a, b, S
		/// with S equal to LongSuffix, ValChars spans a and b.
		/// </summary>
		public virtual Flowable ExpandBranchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_1 = cframe;
			Flowable expr = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.ValChars, (Flowable) s));
			for (; exp != Compound.nil; exp = exp.cdr, s.setEnd(exp))
				if ((object) (expr = ExpandBranchItem(exp, cframe, env, globals)) != (Sexp) KStream.theEmptyStream)
					return ((Flowable) expr.interleave(new GenericPromise(this, 3 , new object[]{exp, iseg, cframe_1, env, globals})));
			return ((Flowable) ExpandBranchItem(exp, cframe, env, globals));
		}
		
		public virtual Flowable ExpandBranchItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The position must hold exactly one remaining character, meaning the last one.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ((Flowable) EvaluateBranchItem(exp.car, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Both suffix characters are accepted: LongSuffix through MatchBranchEntry now,
		/// LongSuffixAlt through the label-2 promise.
		/// </summary>
		public virtual Flowable EvaluateBranchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_1 = cframe;
			Flowable expr = null;
			expr = MatchBranchEntry(exp, cframe, env, globals);
			return ((Flowable) expr.interleave(new GenericPromise(this, 2 , new object[]{exp, cframe_1, env, globals})));
		}
		
		public virtual Flowable MatchBranchCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(((Sexp) Markers.LongSuffixAlt)))
				return ((Flowable) KStream.theEmptyStream);
			else
				return ((Flowable) cframe);
		}
		
		public virtual Flowable MatchBranchEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(((Sexp) Markers.LongSuffix)))
				return ((Flowable) KStream.theEmptyStream);
			else
				return ((Flowable) cframe);
		}
		
		public virtual Flowable TryMatchBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches a one-argument $HexValue form, and BindBranchOperand binds the argument as
			// Val.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) SymbolNames.DollarHexValue))) != null)
				return ((Flowable) BindBranchOperand(((Compound) exp).cdr, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable BindBranchOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Val, (Flowable) exp.car));
				return ((Flowable) cframe);
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Unwraps ($TypeChar expr char) to expr in NumericExpression. Char is bound alongside, but
		/// only Expr is read. Any other form leaves NumericExpression unchanged and yields nil.
		/// </summary>
		public virtual Flowable ProcessDefinitions(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.NumericExpression).getHead();
			Flowable results = null;
			Frame cframe = PairFrame.nil;
			if ((object) (results = (Flowable) MatchDefinitionForm(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) results.getHead());
				return ((Flowable) env.setVariable(SymbolNames.NumericExpression, env.lookupVariable(SymbolNames.Expr)));
			}
			else
				if ((object) (results = (Flowable) ReturnEmptyFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) results.getHead());
				return ((Flowable) Compound.nil);
			}
			else
				return ((Flowable) Globals.FALSE);
		}
		
		public virtual Flowable ReturnEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) cframe);
		}
		
		public virtual Flowable MatchDefinitionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) SymbolNames.DollarTypeChar))) != null)
				return ((Flowable) BindDefinitionPair(((Compound) exp).cdr, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable BindDefinitionPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments, counted with Length.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Expr, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.Char, ((Flowable) exp.car)));
				exp = exp.cdr;
				return ((Flowable) cframe);
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Unwraps a one-argument ($Minus expr) to expr in NumericExpression. Other forms leave it
		/// unchanged and return nil.
		/// </summary>
		public virtual Flowable ProcessNamedDefinition(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.NumericExpression).getHead();
			Flowable results = null;
			Frame cframe = PairFrame.nil;
			if ((object) (results = MatchNamedDefinition(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) results.getHead());
				return ((Flowable) env.setVariable(SymbolNames.NumericExpression, env.lookupVariable(SymbolNames.Expr)));
			}
			else
				if ((object) (results = ReturnFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) results.getHead());
				return ((Flowable) Compound.nil);
			}
			else
				return ((Flowable) Globals.FALSE);
		}
		
		public virtual Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) cframe);
		}
		
		public virtual Flowable MatchNamedDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) SymbolNames.DollarMinus))) != null)
				return ((Flowable) BindNamedDefinition(((Compound) exp).cdr, cframe, env, globals));
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable BindNamedDefinition(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Expr, (Flowable) exp.car));
				return ((Flowable) cframe);
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Pattern for id 0: exactly two arguments, bound as String1 and String2.
		/// </summary>
		public virtual Flowable BindPairFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.String1, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.String2, ((Flowable) exp.car)));
				exp = exp.cdr;
				return ((Flowable) cframe);
			}
			else
				return ((Flowable) KStream.theEmptyStream);
		}
		
		public virtual Flowable ReduceConditionTrue(Environment env, Globals globals)
		{
			// Body of id 0: asks NumericStringCiRelation whether String1 and String2 stand in the
			// quoted Greater relation, then label 1 inspects the answer.
			return ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiRelation).apply((Flowable) (env.lookupVariable(SymbolNames.String1).cross(Compound.consFunc, env.lookupVariable(SymbolNames.String2).cross(Compound.consFunc, ((Sexp) new QuotedAtom(((Sexp) SymbolNames.Greater))).cross(Compound.consFunc, Compound.nil)))), null, globals).flatmap(new GenericInternalFunction(this, 1 , new object[]{env, globals})));
		}
		
		/// <summary>
		/// A symbolic answer cannot be decided and raises UnknownErrorException. A non-FALSE answer
		/// is returned as is. FALSE starts a second query with the quoted Equal relation, whose
		/// answer goes through label 0. So the result is the Greater answer unless that is FALSE,
		/// and then the Equal answer.
		/// </summary>
		public virtual Flowable ReduceConditionForm(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == (Sexp) Globals.FALSE)
				return ((Flowable) env.lookupVariable(SymbolNames.NumericStringCiRelation).apply((Flowable) (env.lookupVariable(SymbolNames.String1).cross(Compound.consFunc, env.lookupVariable(SymbolNames.String2).cross(Compound.consFunc, ((Sexp) new QuotedAtom(((Sexp) SymbolNames.Equal))).cross(Compound.consFunc, Compound.nil)))), null, globals).flatmap(new GenericInternalFunction(this, 0 , new object[]{env, globals})));
			else
				return ((Flowable) arg);
		}
		
		/// <summary>
		/// Final check on the Equal answer: a symbolic answer raises the same exception, and any
		/// other answer, FALSE included, is returned unchanged.
		/// </summary>
		public virtual Flowable ReduceConditionValue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == (Sexp) Globals.FALSE)
				return ((Flowable) Globals.FALSE);
			else
				return ((Flowable) arg);
		}
	}
}
