/*
 * Implements pattern matchers and a rule body for a special form. Each matcher takes an expression
 * and a frame of bindings and returns a Flowable: either a frame with new bindings, or
 * KStream.theEmptyStream when the pattern fails. Matchers chain in three steps. A functor check
 * with WfeHelper.wfeFunctorCheckExpression strips the head symbol, an arity check inspects the
 * operand list, and a binder adds Binding entries to the frame. ApplyRuleBody tries two head
 * patterns in order, adjoins the first successful frame to the environment, and builds a call to
 * the value bound to PercentFieldDeclSymbol. Further work is handed to GenericInternalFunction,
 * GenericPromise or ifinternalfunction objects built with this instance and a numeric selector,
 * and the streams are combined through flatmap and interleave.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	public partial class AssertSpecialForm:ClosureAtom
	{
		/// <summary>
		/// Accepts any expression and returns the incoming frame as a single solution, binding
		/// nothing.
		/// </summary>
		public  Flowable PassThroughFrame3(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
            {
                return cframe;
            }
            
        }
		
		/// <summary>
		/// Succeeds only when the expression has SuperSymbol as its functor and no operands. A
		/// non-null check result is cast to Compound, and its cdr is the operand list passed on.
		/// </summary>
		public  Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.SuperSymbol);
                if (exp != null)
                    return RequireEmptyList(((Compound) exp).cdr, cframe, env, globals);
                return KStream.theEmptyStream;
            }
		}
		
		public  Flowable RequireEmptyList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            {
                // Compound.nil means the operand list is empty, so the frame passes through
                // unchanged. Any operand at all yields no solution.
                if (exp == Compound.nil)
                    return cframe;
                return KStream.theEmptyStream;
            }
            
        }
		
		/// <summary>
		/// Returns the solutions of MatchSecondaryFunctor interleaved with a deferred stream that a
		/// GenericPromise computes later from the same expression and the original frame. Both
		/// alternatives contribute results without the second being evaluated up front.
		/// </summary>
		public  Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            {
                Frame subcont;
                Flowable matches = null;
                Flowable toyield;
                // subcont keeps the frame as it arrived and is the frame stored in the promise, so
                // the deferred branch starts from the same bindings as the first.
                subcont = cframe; 
                matches = MatchSecondaryFunctor(exp, cframe, env, globals); 
                toyield = matches;
                return toyield.interleave(new GenericPromise(this, 9, new Object[] {exp, subcont, env, globals}));
            }
		}
		
		public  Flowable MatchRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            {
                return MatchNamedRule(exp, cframe, env, globals);
                
            }
            
        }
		
		/// <summary>
		/// Matches a ParenthesisSymbol form with exactly one operand. That operand must itself be a
		/// QuestionSymbol form, whose operands are then bound as a segment.
		/// </summary>
		public  Flowable MatchNamedRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.ParenthesisSymbol);
                if (exp != null)
                    return MatchSingleElement2(((Compound) exp).cdr, cframe, env, globals);
                return KStream.theEmptyStream;
            }
            
        }
		
		public  Flowable MatchSingleElement2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            {
                // Exactly one element means a non-empty list whose cdr is nil. Lists of zero, two
                // or more elements fail.
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                    return MatchOperandFunctor(exp.car, cframe, env, globals);
                return KStream.theEmptyStream;
            }
            
        }
		
		public  Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.QuestionSymbol);
                if (exp != null)
                    return BindOperandSegment(((Compound) exp).cdr, cframe, env, globals);
                return KStream.theEmptyStream;
            }
            
        }
		
		public  Flowable BindOperandSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            {
                return BindSegmentFrame2(exp, exp, cframe, env, globals);
            }
            
        }
		
		/// <summary>
		/// The whole operand list is wrapped in a SegmentAtom ending at Compound.nil and bound to
		/// Step1Symbol. The frame returned by addBinding is reassigned and becomes the result.
		/// </summary>
		public  Flowable BindSegmentFrame2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, new SegmentAtom(exp, Compound.nil)));
                return cframe;
            }
            
        }
		
		/// <summary>
		/// Same QuestionSymbol check as MatchOperandFunctor, used as the first branch of
		/// InterleaveWithPromise. Its binder also targets Step1Symbol.
		/// </summary>
		public  Flowable MatchSecondaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.QuestionSymbol);
                if (exp != null)
                    return BindTailSegment(((Compound) exp).cdr, cframe, env, globals);
                return KStream.theEmptyStream;
            }
            
        }
		
		public  Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            {
                return BindTailSegmentFrame(exp, exp, cframe, env, globals);
            }
            
        }
		
		public  Flowable BindTailSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, new SegmentAtom(exp, Compound.nil)));
                return cframe;
            }
            
        }
		
		/// <summary>
		/// Like PassThroughFrame3, this pattern accepts any expression and adds no bindings.
		/// </summary>
		public  Flowable IgnoreFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
            {
                return cframe;
            }
            
        }
		
		/// <summary>
		/// Matches the head of the TypeSymbol value against two patterns and, on the first success,
		/// evaluates a call to the PercentFieldDeclSymbol value with arguments built from the
		/// bindings. Returns Globals.FALSE when neither pattern yields a frame.
		/// </summary>
		public  Flowable ApplyRuleBody(Environment env, Globals globals)
		{
            {
                // Only the first value in the stream bound to TypeSymbol is matched; any later
                // values are ignored.
                Sexp target = env.lookupVariable(SymbolRegistry.TypeSymbol).getHead();
                Flowable testresults;
                Frame testcframe = PairFrame.nil;
                // The patterns are tried in order, each starting from the empty frame
                // PairFrame.nil. The first one that does not return KStream.theEmptyStream decides
                // the branch.
                if ((testresults = MatchFirstPattern(target, testcframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Only the head frame is adjoined, making its ATypeSymbol and DimsSymbol
                    // bindings visible to the lookups below. Example: for a target with functor
                    // ArraySymbol and operands t and d, the call built is PercentFieldDecl applied
                    // to (NewName, Arrow applied to (Value, Plus applied to (d, Dimensions), t)).
                    env = env.adjoin((Frame) testresults.getHead());
                    // Each cross with Compound.consFunc, chained down to Compound.nil, builds an
                    // argument list. Each apply receives null as its second argument.
                    return env.lookupVariable(SymbolRegistry.PercentFieldDeclSymbol).apply(
                               env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc,
                                       env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(
                                           env.lookupVariable(SymbolRegistry.ValueSymbol).cross(Compound.consFunc,
                                                   env.lookupVariable(SymbolRegistry.PlusSymbol).apply(
                                                       env.lookupVariable(SymbolRegistry.DimsSymbol).cross(Compound.consFunc,
                                                               env.lookupVariable(SymbolRegistry.DimensionsSymbol).cross(Compound.consFunc, Compound.nil))
                                                       , null, globals).cross(Compound.consFunc,
                                                               env.lookupVariable(SymbolRegistry.ATypeSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)),
                               null, globals);
                }
                else
                    if ((testresults = PassFrame(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                    {
                        // The fallback pattern binds nothing, so Value, Dimensions and Type come
                        // from the existing environment. The call built is PercentFieldDecl
                        // applied to (NewName, Arrow applied to (Value, Dimensions, Type)), with
                        // no Plus step.
                        env = env.adjoin((Frame) testresults.getHead());
                        return env.lookupVariable(SymbolRegistry.PercentFieldDeclSymbol).apply(
                                   env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc,
                                           env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(
                                               env.lookupVariable(SymbolRegistry.ValueSymbol).cross(Compound.consFunc,
                                                       env.lookupVariable(SymbolRegistry.DimensionsSymbol).cross(Compound.consFunc,
                                                               env.lookupVariable(SymbolRegistry.TypeSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)),
                                   null, globals);
                    }
                    else
                        return Globals.FALSE;
            }
		}

		/// <summary>
		/// Second pattern tried by ApplyRuleBody: it returns the frame it was given without
		/// inspecting the expression.
		/// </summary>
		public  Flowable PassFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			{
				return cframe;
			}
			
		}

		/// <summary>
		/// Requires ArraySymbol as the functor, then passes the operand list to BindPairOfTwo.
		/// </summary>
		public  Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.ArraySymbol);
				if (exp != null)
					return BindPairOfTwo(((Compound) exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable BindPairOfTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// Exactly two operands are required. For operands t and d this binds ATypeSymbol
				// to t, then DimsSymbol to d. Any other count, including zero, returns the empty
				// stream.
				if (exp.Length() == 2)
				{
					cframe =
					    cframe.addBinding(new Binding(SymbolRegistry.ATypeSymbol, exp.car));
					exp = exp.cdr;
					cframe =
					    cframe.addBinding(new Binding(SymbolRegistry.DimsSymbol, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			
		}

		/// <summary>
		/// Accepts only a SegmentAtom holding exactly one element, and that element must be a
		/// DollarBraceSymbol form. Anything else yields no solution.
		/// </summary>
		public  Flowable MatchSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if (exp is SegmentAtom)
					return MatchSingleSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable MatchSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
					return ExpandSegmentFlat(exp.car, cframe, env, globals);
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable ExpandSegmentFlat(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				Flowable matches = null;
				Flowable toyield;
				// Each frame produced by MatchRestFunctor goes to a GenericInternalFunction built
				// with this instance, selector 8 and the original expression, environment and
				// globals. flatmap joins the streams it returns into one.
				matches = MatchRestFunctor(exp, cframe, env, globals); 
				toyield = matches;
				return toyield.flatmap(new GenericInternalFunction(
				                           this, 8, new Object[]{exp, env, globals}));
			}
		}
		
		/// <summary>
		/// Binds ValueSymbol to the expression itself, kept whole rather than wrapped in a segment.
		/// </summary>
		public  Flowable BindRestFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ValueSymbol, exp));
				return cframe;
			}
			
		}
		
		public  Flowable MatchRestFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// Requires DollarBraceSymbol as the functor. No arity check follows, so any number
				// of operands, including none, goes to BindRestSegmentFrame.
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.DollarBraceSymbol);
				if (exp != null)
					return MatchRestSegment(((Compound) exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				return BindRestSegmentFrame(exp, exp, cframe, env, globals);
			}
		}

		public  Flowable BindRestSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			{
				// All operands go into one SegmentAtom bound to ValuesSymbol, so a form with no
				// operands binds an empty segment rather than failing.
				cframe = cframe.addBinding(
				             new Binding(
				                 SymbolRegistry.ValuesSymbol, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}
			
		}

		/// <summary>
		/// Defines ResValueSymbol as the InsideFlowControlStatementSymbol stream passed through an
		/// ifinternalfunction by flatmap. It then calls forceAllSolutions, so every solution is
		/// computed before the comparison below runs.
		/// </summary>
		public  Flowable EvaluateForallRules(Environment env, Globals globals)
		{
			{
				((Sexp) env.defineVariable(SymbolRegistry.ResValueSymbol, env.lookupVariable(SymbolRegistry.InsideFlowControlStatementSymbol).
				                           flatmap(new ifinternalfunction(
				                                       912, 911, this, env, globals)))).forceAllSolutions();
				// Applies the value bound to EqualSymbol to the list (ResValue, nil), then
				// flatmaps the result through a second ifinternalfunction built with a different
				// pair of numbers.
				return env.lookupVariable(SymbolRegistry.EqualSymbol).apply(
				           env.lookupVariable(SymbolRegistry.ResValueSymbol).cross(
				               Compound.consFunc,
				               ((Sexp) Compound.nil).cross(Compound.consFunc, Compound.nil)), null, globals).
				           flatmap(new ifinternalfunction(914, 913, this, env, globals));
			}
			
		}
		
		/// <summary>
		/// Mirrors MatchSegmentOperand for a NewArraySymbol form: a SegmentAtom of exactly one
		/// element, whose operands are bound to RestSymbol before GenericInternalFunction selector
		/// 7 continues the match.
		/// </summary>
		public  Flowable MatchOptionalSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if (exp is SegmentAtom)
					return MatchOptionalSingle(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable MatchOptionalSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
					return ExpandOptionalFlat(exp.car, cframe, env, globals);
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable ExpandOptionalFlat(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				Flowable matches = null;
				Flowable toyield;
				matches = MatchOptionalFunctor(exp, cframe, env, globals); 
				toyield = matches;
				return toyield.flatmap(new GenericInternalFunction(
				                           this, 7, new Object[]{exp, env, globals}));
			}
		}
		
		/// <summary>
		/// Binds ValueSymbol to the whole expression, as BindRestFrame does.
		/// </summary>
		public  Flowable BindOptionalFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ValueSymbol, exp));
				return cframe;
			}
		}
		
		public  Flowable MatchOptionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.NewArraySymbol);
				if (exp != null)
					return MatchOptionalBody(((Compound) exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable MatchOptionalBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				return BindOptionalSegment(exp, exp, cframe, env, globals);
			}
			
		}
		
		/// <summary>
		/// Works like BindRestSegmentFrame, but the operand segment is bound to RestSymbol instead
		/// of ValuesSymbol.
		/// </summary>
		public  Flowable BindOptionalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(
				             new Binding(
				                 SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}
			
		}
	}
}
