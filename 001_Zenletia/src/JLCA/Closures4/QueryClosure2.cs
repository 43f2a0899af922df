/*
 * Implements a closure whose apply picks one of three behaviours by closureid: a call with no
 * arguments that returns Type, a call with the single symbol Vb7 that formats Value, and a call
 * with the single symbol Csharp that reads Value as an octal literal string. On the Csharp path,
 * the string's characters are converted through OctalToDecimal and stored as DecimalRepr. The
 * string is then split into an OctNumber segment plus an optional trailing marker, and a warning
 * is emitted when IsOctalUnsignedLiteralWithOverflow accepts some split. Each pattern step returns
 * a frame, or theEmptyStream on failure, and alternatives are combined lazily with interleave and
 * flatmap. Deferred steps are numeric labels handled by call and ifmethod, so their state layouts
 * must match where they are created.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Closures4
{
	public class QueryClosure2 : ClosureAtom
	{
		/// <summary>
		/// Branch bodies for ifinternalfunction: 1941 and 1942 serve EvaluateGoalList, and 1943 and
		/// 1944 serve EvaluateDefinition. Label 1942 writes the CalcType result into Type with
		/// setVariable, and 1941 reads Type back.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable retval=null;
			switch (label)
			{
				case 1943:
					retval = Globals.TRUE;
					break;
				case 1944:
					// Passes LogmUnsignedLongDetected1175 as the single argument of PrintWarning.
					// Its result, again wrapped as one argument by cross and consFunc, goes to
					// whatever MUtils.theexecuting yields for AddPreStats on StatementsControl.
					retval = MUtils.theexecuting(new Compound(((Sexp)SymbolNames.AddPreStats),((Compound)Compound.nil)),env.lookupVariable(SymbolNames.StatementsControl)).apply(((env.lookupVariable(SymbolNames.PrintWarning)).apply(env.lookupVariable(SymbolNames.LogmUnsignedLongDetected1175).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals)).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals);
					break;
				case 1941:
					retval = env.lookupVariable(SymbolNames.Type);
					break;
				case 1942:
					retval = env.setVariable(SymbolNames.Type, ((env.lookupVariable(SymbolNames.CalcType))).apply((Compound)Compound.nil,null,globals));
					break;
			}
			return retval;
		}

		/// <summary>
		/// Accepts exactly one argument that is the symbol Csharp, either directly or as the
		/// expression inside a TypedExpression. It binds nothing and returns the empty frame; zero
		/// arguments, two or more, or any other value give theEmptyStream.
		/// </summary>
		public Flowable MatchKeywordOnly(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (!exp.car.equalp(SymbolNames.Csharp))
					if (!(exp.car.typedExpressionp()) || !((TypedExpression)((TypedExpression)exp.car)).getExpression().equalp(SymbolNames.Csharp))
						return KStream.theEmptyStream;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable EvaluateDefinition(Environment env, Globals globals)
		{
			((Sexp)(env.defineVariable(SymbolNames.DecimalRepr, ExpandTemplate(env, globals)))).forceAllSolutions();
			MatchesPattern(env, globals).flatmap((InternalFunction)(new ifinternalfunction(1944,1943,(Ifable)this,env,globals))).forceAllSolutions();
			// If Value was not a string, DecimalRepr holds FALSE, and that FALSE is what
			// NumberToString and PercentOctValue receive.
			return ((env.lookupVariable(SymbolNames.PercentOctValue)).apply(((env.lookupVariable(SymbolNames.NumberToString)).apply(env.lookupVariable(SymbolNames.DecimalRepr).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals)).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals));
		}

		/// <summary>
		/// Tries every split of Value's string, filtering each candidate frame through call label
		/// 4. The result is TRUE if any split passes and FALSE otherwise, including when Value is
		/// not a string. The adjoin calls only reassign the local env parameter.
		/// </summary>
		public Flowable MatchesPattern(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.Value).getHead();
			Flowable retval = null;
			Frame cframe = PairFrame.nil;
			if ((retval = MatchPattern(expr,cframe,env,globals).flatmap((InternalFunction)(new GenericInternalFunction(this,4,new object[]{env,globals})))) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(retval.getHead())));
				return Globals.TRUE;
			}
			else
				if ((retval = KeepFrame(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame)(retval.getHead())));
					return Globals.FALSE;
				}
				else
					return Globals.FALSE;
		}

		public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable EvaluateExpansion(Environment env, Globals globals)
		{
			// Joins the characters bound to OctNumber into one string (appendFunc splices the
			// segment's elements) and checks it. The env must have OctNumber bound, as label 4
			// provides.
			return (env.lookupVariable(SymbolNames.IsOctalUnsignedLiteralWithOverflow)).apply(((env.lookupVariable(SymbolNames.String)).apply(env.lookupVariable(SymbolNames.OctNumber).cross((InternalFunction)Compound.appendFunc,Compound.nil),null,globals)).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals);
		}

		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStringPattern(exp,cframe,env,globals);
		}

		public Flowable MatchStringPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchPatternList(((StringAtom)((StringAtom)exp)).toCharList(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchPatternList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Enumerates prefixes as the OctNumber segment, from iseg up to exp, starting empty. While
		/// the remainder fails MatchElements, setEnd moves one more character into the SegmentAtom
		/// already bound in cframe. On the first success it interleaves those frames with label 2,
		/// which resumes one character further using tempcframe so bindings do not stack. Example:
		/// for characters 1, 7, M with M a marker, segment 1,7 yields LPostfix TRUE; the promise
		/// then reaches segment 1,7,M with LPostfix FALSE.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempcframe = cframe;
			Flowable retval = null;
			SegmentAtom isegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.OctNumber,isegment));
			while(exp != Compound.nil)
			{
				if ((retval = MatchElements(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return ((retval).interleave((Forzable)(new GenericPromise(this,2,new object[]{exp,iseg,tempcframe,env,globals}))));
				}
				else
				{
					exp = exp.cdr;
					isegment.setEnd(exp);
				}
			}
			return MatchElements(exp,cframe,env,globals);
		}

		public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElementsCore(exp,cframe,env,globals);
		}

		/// <summary>
		/// At end of input, binds LPostfix to FALSE. Otherwise the head must be a marker, and label
		/// 1 then requires it to be the last element, binding LPostfix to TRUE. The fallback
		/// BindSingleElement on (FALSE . exp) succeeds only when exp is nil, since that list's cdr
		/// is exp.
		/// </summary>
		public Flowable MatchElementsCore(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (Compound.nil==exp)
				return BindSingleElement(new Compound(Globals.FALSE,exp),cframe,env,globals);
			else
			{
				Flowable retval = MatchItem(exp.car,cframe,env,globals);
				if (retval != KStream.theEmptyStream)
					return ((((retval).flatmap((InternalFunction)(new GenericInternalFunction(this,1,new object[]{exp,env,globals}))))).interleave((Forzable)(BindSingleElement(new Compound(Globals.FALSE,exp),cframe,env,globals))));
				else
					return BindSingleElement(new Compound(Globals.FALSE,exp),cframe,env,globals);
			}
		}

		public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElement(exp,cframe,env,globals);
		}

		/// <summary>
		/// Succeeds only on a one-element list, binding LPostfix to that element. Callers pass
		/// (TRUE . rest) or (FALSE . rest), so success means rest was empty.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.LPostfix,exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// A position matches RestMarker, or OptionalMarker through the lazy label 0 promise;
		/// frames from both tests are interleaved.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tempcframe = cframe;
			Flowable retval = null;
			retval = MatchRestMarker(exp,cframe,env,globals);
			return ((retval).interleave((Forzable)(new GenericPromise(this,0,new object[]{exp,tempcframe,env,globals}))));
		}

		public Flowable MatchOptionalMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(Markers.OptionalMarker))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		public Flowable MatchRestMarker(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(Markers.RestMarker))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// For a string Value, binds Digits to all of its characters and calls OctalToDecimal with
		/// OctalPrefix followed by those characters as separate arguments. A non-string Value
		/// yields FALSE.
		/// </summary>
		public Flowable ExpandTemplate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.Value).getHead();
			Flowable retval = null;
			Frame cframe = PairFrame.nil;
			if ((retval = MatchTemplateString(expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(retval.getHead())));
				return env.lookupVariable(SymbolNames.OctalToDecimal).apply(((Markers.OctalPrefix).cross((InternalFunction)Compound.consFunc,(env.lookupVariable(SymbolNames.Digits)).cross((InternalFunction)Compound.appendFunc,Compound.nil))),null,globals);
			}
			else
				return Globals.FALSE;
		}

		public Flowable MatchTemplateString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchTemplateList(((StringAtom)((StringAtom)exp)).toCharList(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchTemplateList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTemplateSegment(exp,exp,cframe,env,globals);
		}

		public Flowable BindTemplateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Digits always covers the whole list from exp to the end, so there is no split to
			// search and this step cannot fail.
			return cframe=cframe.addBinding(new Binding(SymbolNames.Digits,new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Same shape as MatchKeywordOnly, but for the symbol Vb7.
		/// </summary>
		public Flowable MatchSingleSymbol(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (!exp.car.equalp(SymbolNames.Vb7))
					if (!(exp.car.typedExpressionp()) || !((TypedExpression)((TypedExpression)exp.car)).getExpression().equalp(SymbolNames.Vb7))
						return KStream.theEmptyStream;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable EvaluateRuleBody(Environment env, Globals globals)
		{
			// StringAppend joins ValuePrefix and Value, and the resulting string is the single
			// argument of PercentOctValue.
			return ((env.lookupVariable(SymbolNames.PercentOctValue)).apply(((env.lookupVariable(SymbolNames.StringAppend)).apply(((Markers.ValuePrefix).cross((InternalFunction)Compound.consFunc,(env.lookupVariable(SymbolNames.Value)).cross((InternalFunction)Compound.consFunc,Compound.nil))),null,globals)).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals));
		}

		public Flowable EvaluateGoalList(Environment env, Globals globals)
		{
			// Calls IsNull on Type and flatmaps each result through ifinternalfunction, which runs
			// ifmethod label 1942 (store a fresh CalcType result) or 1941 (return the current
			// Type).
			return (((env.lookupVariable(SymbolNames.IsNull)).apply((((env.lookupVariable(SymbolNames.Type)).cross((InternalFunction)Compound.consFunc,Compound.nil))),null,globals))).flatmap((InternalFunction)(new ifinternalfunction(1942,1941,(Ifable)this,env,globals)));
		}

		/// <summary>
		/// Resumes deferred steps, so each state array must match its creator. Label 0 comes from
		/// MatchElement. Label 1 comes from MatchElementsCore, with arg as the matched frame. Label
		/// 2 comes from MatchSegmentSequence, label 4 from MatchesPattern, and label 3 from label
		/// 4.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				case 0:
					retval = MatchOptionalMarker((Sexp)((Sexp)state[0]), (Frame)((Frame)state[1]), (Environment)((Environment)state[2]), (Globals)((Globals)state[3]));
					break;
				case 1:
					retval = BindSingleElement(new Compound(Globals.TRUE, ((Compound)((Compound)state[0])).cdr),(Frame)(Frame)arg,(Environment)((Environment)state[1]), (Globals)((Globals)state[2]));
					break;
				case 2:
					retval = MatchSegmentSequence(((Compound)((Compound)state[0])).cdr, (Compound)((Compound)state[1]),(Frame)((Frame)state[2]), (Environment)((Environment)state[3]), (Globals)((Globals)state[4]));
					break;
				case 3:
					if (arg != Globals.FALSE)
						return (Flowable)((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
				// Filters one candidate frame. An empty result drops it, a single result keeps it
				// unless that result is FALSE, and a longer stream keeps one copy of the frame per
				// non-FALSE result through label 3.
				case 4:
					Flowable retval2 = null;
					if ((retval2 = (EvaluateExpansion((((Environment)((Environment)state[0])).adjoin(((Frame)(arg)))),(Globals)((Globals)state[1])))) == KStream.theEmptyStream)
						return KStream.theEmptyStream;
					else
						if (retval2.isSingletonStream())
							if (retval2 != Globals.FALSE)
								return arg;
							else
								return KStream.theEmptyStream;
						else
							return (retval2).flatmap((InternalFunction)(new GenericInternalFunction(this, 3, new object[]{arg})));
			}
			return retval;
		}

		/// <summary>
		/// Fixed at construction; apply switches on it to choose among behaviours 0, 1 and 2.
		/// </summary>
		private int closureid = 0;
		public QueryClosure2(int cid,Environment env,Globals globals)
		: base(env)
		{
			closureid = cid; 
		}

		/// <summary>
		/// Each branch matches args into a frame and evaluates in env adjoined with it. On a
		/// mismatch, exp decides the outcome: CallXOperator yields theEmptyStream, any other
		/// SymbolAtom is returned as is, and anything else throws UnknownErrorException with exp's
		/// text, or "Out of the language" when exp is null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable extendedenv = null;
			switch(closureid)
			{
				case 2:
					if ((extendedenv = MatchKeywordOnly(args,env,globals)) != KStream.theEmptyStream)
						retval = EvaluateDefinition((Environment)((Environment)(env.adjoin(((Frame)(extendedenv.getHead()))))), (Globals)globals);
					break;
				case 1:
					if ((extendedenv = MatchSingleSymbol(args,env,globals)) != KStream.theEmptyStream)
						retval = EvaluateRuleBody((Environment)((Environment)(env.adjoin(((Frame)(extendedenv.getHead()))))), (Globals)globals);
					break;
				case 0:
					// Closure 0 takes no arguments; any argument sends it to the mismatch handling
					// below.
					if (args == Compound.nil)
					{
						extendedenv = PairFrame.nil;
						retval = EvaluateGoalList((Environment)((Environment)(env.adjoin(((Frame)(extendedenv.getHead()))))), (Globals)globals);
					}
					else
						extendedenv = KStream.theEmptyStream;
					break;
			}
			if (extendedenv == KStream.theEmptyStream)
				if (exp == SymbolNames.CallXOperator)
					retval = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
						retval = exp;
					else
						throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return retval;
		}
	}

}
