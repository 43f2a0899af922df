/*
 * Rewrites the s-expression trees of a translated class using pattern-matching rules. For each
 * listed applet method it can add a generated wrapper method and a public boolean flag field, it
 * builds those wrapper declarations and classifies their parameters, and it puts a page-load event
 * statement into an InitializeComponent method. Each RuleClosure instance is one rule, chosen by
 * closureid: apply matches the argument list into a Frame, adjoins that frame to the captured
 * environment and runs the rule body. Matchers return either a Frame or KStream.theEmptyStream.
 * Multi-part patterns continue through GenericInternalFunction or GenericPromise callbacks that
 * re-enter call by label, and if-style tests re-enter ifmethod by label. Rule bodies share state
 * through environment variables such as ClassBody, Parameters, ReturnValue and PageloadRef, so any
 * step that defines or sets one must run before the steps that read it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
	using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

	/// <summary>
	/// Each instance holds one rule id and the environment it was built with. Rules 3, 5 and 6 are
	/// created inside other rule bodies with the current environment, so their setVariable calls
	/// reach bindings defined by the enclosing rule.
	/// </summary>
	public class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Branch targets for the ifinternalfunction tests. Each test names two labels: the first
		/// runs when the tested value holds and the second otherwise, and the chosen label's result
		/// is the value passed to the next flatmap. Labels 4001–4008 choose the page-load
		/// statement, 4009–4018 the flag-field test and 4019–4026 the wrapper test.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			// Stays null for any label not listed below, and null is then returned.
			Flowable result = null;
			switch (label)
			{
				
				// Closes the wrapper chain when its test came out false, because the handle was
				// zero or the method came from the user. The chain then yields TRUE and no method
				// is added.
				case 4025: 
				{
					result = Globals.TRUE;
					break;
				}
				
				case 4026: 
				{
					// Both earlier wrapper checks passed, so the wrapper is appended to ClassBody,
					// and that setVariable result becomes the chain's value.
					result = AddAppletMethod(env, globals);
					break;
				}
				
				case 4023: 
				{
					// The handle equalled zero, so the user-method test is skipped and FALSE is
					// handed on to the 4025 branch.
					result = Globals.FALSE;
					break;
				}
				
				case 4024: 
				{
					// Taken only when MHandle is not zero. StIsFromUser decides the last branch: if
					// it holds, 4020 ends with FALSE; otherwise 4019 gives TRUE and then 4026 adds
					// the wrapper method.
					result = env.lookupVariable(SymbolConstants.StIsFromUser).apply(env.lookupVariable(SymbolConstants.MHandle).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(4020, 4019, (Ifable) this, env, globals));
					break;
				}
				
				case 4021: 
				{
					// The handle differs from zero, and TRUE lets the wrapper chain go on to the
					// user-method test in 4024.
					result = Globals.TRUE;
					break;
				}
				
				case 4022: 
				{
					// The handle is zero, and FALSE makes the rest of the wrapper chain fall
					// through 4023 and then 4025.
					result = Globals.FALSE;
					break;
				}
				
				case 4019: 
				{
					result = Globals.TRUE;
					break;
				}
				
				case 4020: 
				{
					result = Globals.FALSE;
					break;
				}
				
				case 4017: 
				{
					// The flag-field condition did not hold, so nothing is added. The first pass
					// yields TRUE, and RegisterAppletMethod discards it.
					result = Globals.TRUE;
					break;
				}
				
				case 4018: 
				{
					// Reached only when MHandle is not zero and the method is the no-argument
					// boolean is-active method. In that case the public flag field is added
					// beside the wrapper.
					result = AddAppletField(env, globals);
					break;
				}
				
				case 4015: 
				{
					// The handle was zero, so the name check is skipped and FALSE reaches the 4017
					// branch.
					result = Globals.FALSE;
					break;
				}
				
				case 4016: 
				{
					// The handle is non-zero, so MethodNameKey is compared with IsActiveName. Only
					// a match goes on to the return-type test in 4012; a mismatch gives FALSE
					// through 4011.
					result = env.lookupVariable(SymbolConstants.EqualPredicate).apply(env.lookupVariable(SymbolConstants.MethodNameKey).cross((InternalFunction) Compound.consFunc, ((Sexp) AppletStrings.IsActiveName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(4012, 4011, (Ifable) this, env, globals));
					break;
				}
				
				case 4013: 
				{
					// The handle differs from zero, and TRUE lets the flag chain go on to the name
					// check in 4016.
					result = Globals.TRUE;
					break;
				}
				
				case 4014: 
				{
					// The handle is zero, and FALSE stops the flag chain before any name or type
					// test.
					result = Globals.FALSE;
					break;
				}
				
				case 4011: 
				{
					// The method name is not IsActiveName, so the flag field is not added.
					result = Globals.FALSE;
					break;
				}
				
				case 4012: 
				{
					// The name matched, so ReturnValue, already evaluated by RegisterAppletMethod,
					// is compared with a fresh BooleanToken() node. A match goes on to the
					// parameter-count test in 4010.
					result = env.lookupVariable(SymbolConstants.EqualPredicate).apply(env.lookupVariable(SymbolConstants.ReturnValue).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.BooleanToken).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(4010, 4009, (Ifable) this, env, globals));
					break;
				}
				
				case 4009: 
				{
					// The return type is not the boolean token, so the flag chain ends with FALSE.
					result = Globals.FALSE;
					break;
				}
				
				case 4010: 
				{
					// Last flag test: the length of the Params segment must equal the IntegerZero
					// constant. This predicate's result flows back through 4012 and 4016 to the
					// 4018/4017 choice, so the field is added only when the handle, name, return
					// type and parameter count tests all hold.
					result = env.lookupVariable(SymbolConstants.EqualPredicate).apply(env.lookupVariable(SymbolConstants.SegmentLength).apply(env.lookupVariable(SymbolConstants.Params).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) AppletStrings.IntegerZero).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
					break;
				}
				
				case 4007: 
				{
					// Derived class in the case with no InitializeComponent method: the new
					// method's body Seq holds TRUE instead of the page-load statement.
					result = Globals.TRUE;
					break;
				}
				
				case 4008: 
				{
					// Not a derived class: the new InitializeComponent body gets the PageloadRef
					// statement. AddPageLoadHandler defines PageloadRef before MatchTranslatedBody
					// runs, and this lookup depends on that order.
					result = env.lookupVariable(SymbolConstants.PageloadRef);
					break;
				}
				
				case 4005: 
				{
					// IsDerivedClass is false here, and TRUE leads on to 4008 and the page-load
					// statement.
					result = Globals.TRUE;
					break;
				}
				
				case 4006: 
				{
					// IsDerivedClass holds, and FALSE leads on to 4007, so no page-load statement
					// is used.
					result = Globals.FALSE;
					break;
				}
				
				case 4003: 
				{
					// Derived class with an existing InitializeComponent: TRUE is placed ahead of
					// that method's body statements instead of the page-load statement.
					result = Globals.TRUE;
					break;
				}
				
				case 4004: 
				{
					// Not a derived class: the PageloadRef statement is placed first in the
					// existing InitializeComponent body Seq, ahead of BodyInitcomp.
					result = env.lookupVariable(SymbolConstants.PageloadRef);
					break;
				}
				
				case 4001: 
				{
					// IsDerivedClass is false, and TRUE leads on to 4004.
					result = Globals.TRUE;
					break;
				}
				
				case 4002: 
				{
					// IsDerivedClass holds, and FALSE leads on to 4003.
					result = Globals.FALSE;
					break;
				}
				
			}
			return result;
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to ClassBody. Zero arguments, or two or more,
		/// give the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable MatchClassBodyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.ClassBody, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 4 body. It defines ClassHandle and resets Parameters in this environment, then maps
		/// rule 5 over ListOfAppletMethods. Each element may rewrite ClassBody through setVariable,
		/// so the value read at the end includes the additions made for the elements in list order.
		/// </summary>
		public Flowable ProcessAppletMethods(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolConstants.ClassHandle, env.lookupVariable(SymbolConstants.StGetTypeHandle).apply(env.lookupVariable(SymbolConstants.CurrentClassName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolConstants.Parameters, (Flowable) AppletStrings.EmptyString)).forceAllSolutions();
			// forceAllSolutions makes the lazy map run now, so every element is processed before
			// ClassBody is read back. The map's own result is discarded.
			env.lookupVariable(SymbolConstants.MapSegment).apply(((Sexp) new RuleClosure(5, env, globals)).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.ListOfAppletMethods).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			// Returns the ClassBody binding as updated by AddAppletMethod and AddAppletField, or
			// unchanged if no element qualified.
			return env.lookupVariable(SymbolConstants.ClassBody);
		}
		
		/// <summary>
		/// Accepts a single argument and binds it to Z, the list element being processed.
		/// </summary>
		public Flowable MatchElementArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.Z, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ProcessElement(Environment env, Globals globals)
		{
			return MatchElement(env, globals);
		}
		
		/// <summary>
		/// An element of the form Elems(name, return, params...) goes to RegisterAppletMethod. Any
		/// other shape is left alone and yields nil.
		/// </summary>
		public Flowable MatchElement(Environment env, Globals globals)
		{
			// getHead takes the first solution of Z's value as the expression to match.
			Sexp expr = env.lookupVariable(SymbolConstants.Z).getHead();
			Flowable resultstream = null;
			Frame cframe = PairFrame.nil;
			if ((resultstream = MatchElems(expr, cframe, env, globals)) != KStream.theEmptyStream)
				return RegisterAppletMethod(env.adjoin((Frame) resultstream.getHead()), globals);
			else if ((resultstream = MatchAnyElement(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The fallback binds nothing, so adjoining its frame changes nothing. Nil is the
				// result for elements that are not Elems.
				env = env.adjoin((Frame) resultstream.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all pattern: it accepts any expression and returns the frame it was given, binding
		/// nothing.
		/// </summary>
		public Flowable MatchAnyElement(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Rule 5 body for an Elems element, after MatchElemsArgs has bound MethodNameKey,
		/// ReturnValue and Params. It evaluates the return type, classifies the parameters, looks
		/// up a method handle and then runs the two conditional passes. Those passes write their
		/// additions into ClassBody.
		/// </summary>
		public Flowable RegisterAppletMethod(Environment env, Globals globals)
		{
			// Parameters is reset to nil before the new parameter list is computed below.
			env.setVariable(SymbolConstants.Parameters, (Flowable) Compound.nil).forceAllSolutions();
			// ReturnValue is replaced by its evaluation under env.optimize(), so later tests, such
			// as the boolean comparison in 4012, see the evaluated form.
			env.setVariable(SymbolConstants.ReturnValue, env.lookupVariable(SymbolConstants.Eval).apply(env.lookupVariable(SymbolConstants.ReturnValue).cross((InternalFunction) Compound.consFunc, ((Sexp) env.optimize()).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			// Rule 6 maps each Params element: an IdToken(name) becomes a classified IdToken, and
			// anything else is kept as it is. The resulting list is what StGetMethodHandle and the
			// wrapper receive.
			env.setVariable(SymbolConstants.Parameters, env.lookupVariable(SymbolConstants.MapSegment).apply(((Sexp) new RuleClosure(6, env, globals)).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.Params).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolConstants.MHandle, env.lookupVariable(SymbolConstants.StGetMethodHandle).apply(env.lookupVariable(SymbolConstants.MethodNameKey).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.Parameters).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			// First pass, for the flag field: handle != 0 → name check → zero-param boolean check
			// → AddAppletField. Its result is discarded; only the ClassBody side effect counts.
			env.lookupVariable(SymbolConstants.EqualPredicate).apply(env.lookupVariable(SymbolConstants.MHandle).cross((InternalFunction) Compound.consFunc, ((Sexp) AppletStrings.IntegerZero).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(4014, 4013, (Ifable) this, env, globals)).flatmap((InternalFunction) new ifinternalfunction(4016, 4015, (Ifable) this, env, globals)).flatmap((InternalFunction) new ifinternalfunction(4018, 4017, (Ifable) this, env, globals)).forceAllSolutions();
			// Second pass, for the wrapper: handle != 0 → not from the user → AddAppletMethod.
			// When it fails, FALSE is returned.
			return env.lookupVariable(SymbolConstants.EqualPredicate).apply(env.lookupVariable(SymbolConstants.MHandle).cross((InternalFunction) Compound.consFunc, ((Sexp) AppletStrings.IntegerZero).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(4022, 4021, (Ifable) this, env, globals)).flatmap((InternalFunction) new ifinternalfunction(4024, 4023, (Ifable) this, env, globals)).flatmap((InternalFunction) new ifinternalfunction(4026, 4025, (Ifable) this, env, globals));
		}
		
		/// <summary>
		/// When ClassBody is a Block, appends MakeAppletMethod(name, return, params...) as its last
		/// statement, splicing Parameters so that each parameter is its own argument. Example:
		/// Block(a, b) becomes Block(a, b, MakeAppletMethod(f, int, p1, p2)) for two parameters. A
		/// ClassBody of any other shape is left unchanged and nil is returned.
		/// </summary>
		public Flowable AddAppletMethod(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolConstants.ClassBody).getHead();
			Flowable resultstream = null;
			Frame cframe = PairFrame.nil;
			if ((resultstream = MatchClassBlock(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The matched frame carries Body, which holds all of the Block's children.
				env = env.adjoin((Frame) resultstream.getHead());
				// setVariable writes the new tree back to the ClassBody binding that
				// ProcessAppletMethods reads on return, and its value is the result of the 4026
				// branch.
				return env.setVariable(SymbolConstants.ClassBody, env.lookupVariable(SymbolConstants.BlockToken).apply(env.lookupVariable(SymbolConstants.Body).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolConstants.MakeAppletMethod).apply(env.lookupVariable(SymbolConstants.MethodNameKey).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.ReturnValue).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.Parameters).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals));
			}
			else if ((resultstream = MatchAnyClassBody(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) resultstream.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all for non-Block class bodies; it binds nothing.
		/// </summary>
		public Flowable MatchAnyClassBody(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression means the functor is BlockToken. The
		/// expression is then treated as a Compound whose cdr holds the Block's children.
		/// </summary>
		public Flowable MatchClassBlock(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolConstants.BlockToken)) != null)
				return MatchClassBlockArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchClassBlockArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBodySegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Body to the whole child list, from exp to its end. It never fails, not even for an
		/// empty Block.
		/// </summary>
		public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.Body, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// When ClassBody is a Block, puts one FieldsDecl ahead of its existing statements. The
		/// field is public and boolean, is named by AppendNames called on AppletVar, and has the
		/// IntegerZero constant and Id(TrueLiteral) as the FieldDecl's other parts. Example:
		/// Block(a, b) becomes Block(FieldsDecl(...), a, b). Bodies that are not Blocks are left
		/// unchanged.
		/// </summary>
		public Flowable AddAppletField(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolConstants.ClassBody).getHead();
			Flowable resultstream = null;
			Frame cframe = PairFrame.nil;
			if ((resultstream = MatchFieldClassBlock(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) resultstream.getHead());
				// MUtils.theexecuting invokes AppendNames on the AppletVar value with no
				// arguments, and its result is the field's name. Body is spliced after the new
				// FieldsDecl with appendFunc.
				return env.setVariable(SymbolConstants.ClassBody, env.lookupVariable(SymbolConstants.BlockToken).apply(env.lookupVariable(SymbolConstants.FieldsDeclToken).apply(env.lookupVariable(SymbolConstants.DoubleDollarModifiers).apply(env.lookupVariable(SymbolConstants.PublicToken).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.BooleanToken).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.FieldDeclToken).apply(MUtils.theexecuting(new Compound(SymbolConstants.AppendNames, (Compound) Compound.nil), env.lookupVariable(SymbolConstants.AppletVar)).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) AppletStrings.IntegerZero).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.IdToken).apply(((Sexp) AppletStrings.TrueLiteral).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.Body).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil)), (Flowable) null, globals));
			}
			else if ((resultstream = MatchAnyFieldClassBody(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) resultstream.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all for non-Block bodies in the field rule; it binds nothing.
		/// </summary>
		public Flowable MatchAnyFieldClassBody(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Same Block test as MatchClassBlock; it binds Body for AddAppletField.
		/// </summary>
		public Flowable MatchFieldClassBlock(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolConstants.BlockToken)) != null)
				return MatchFieldClassBlockArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFieldClassBlockArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFieldBodySegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Body to all of the Block's children and always succeeds.
		/// </summary>
		public Flowable BindFieldBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.Body, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a single argument and binds it to Param, the parameter node being classified.
		/// </summary>
		public Flowable MatchParamArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.Param, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ProcessParam(Environment env, Globals globals)
		{
			return MatchParam(env, globals);
		}
		
		/// <summary>
		/// IdToken(name) parameters go through ClassifyParam. Any other parameter is bound to X by
		/// the catch-all and returned unchanged.
		/// </summary>
		public Flowable MatchParam(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolConstants.Param).getHead();
			Flowable resultstream = null;
			Frame cframe = PairFrame.nil;
			if ((resultstream = MatchIdToken(expr, cframe, env, globals)) != KStream.theEmptyStream)
				return ClassifyParam(env.adjoin((Frame) resultstream.getHead()), globals);
			else if ((resultstream = BindOtherParam(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) resultstream.getHead());
				return env.lookupVariable(SymbolConstants.X);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all: binds the whole parameter expression to X and always succeeds.
		/// </summary>
		public Flowable BindOtherParam(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolConstants.X, (Flowable) expr));
			return cframe;
		}
		
		/// <summary>
		/// Builds a new IdToken from ParamName into Temp, calls SetContextClassification on that
		/// node with TypeName as the argument, and returns the same node. Temp must be defined
		/// first, because the call looks it up from the environment.
		/// </summary>
		public Flowable ClassifyParam(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolConstants.Temp, env.lookupVariable(SymbolConstants.IdToken).apply(env.lookupVariable(SymbolConstants.ParamName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			// This call is run only for its effect on the Temp node, and its result is dropped.
			MUtils.theexecuting(new Compound(SymbolConstants.SetContextClassification, (Compound) Compound.nil), env.lookupVariable(SymbolConstants.Temp)).apply(env.lookupVariable(SymbolConstants.TypeName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolConstants.Temp);
		}
		
		/// <summary>
		/// Requires the IdToken functor; the child list then goes to MatchIdTokenArgs.
		/// </summary>
		public Flowable MatchIdToken(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolConstants.IdToken)) != null)
				return MatchIdTokenArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// IdToken must have exactly one child, and it is bound to ParamName. IdToken() and
		/// IdToken(a, b) both fail.
		/// </summary>
		public Flowable MatchIdTokenArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.ParamName, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the Elems functor; the child list then goes to MatchElemsArgs.
		/// </summary>
		public Flowable MatchElems(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolConstants.Elems)) != null)
				return MatchElemsArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least two children. The first binds MethodNameKey, the second ReturnValue, and
		/// all the rest form the Params segment. Example: Elems(f, int, p1, p2) binds f, int and
		/// Params = p1 p2; Elems(f) fails.
		/// </summary>
		public Flowable MatchElemsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.MethodNameKey, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.ReturnValue, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindParamsSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Params covers the remaining list to its end and may be empty, as with Elems(f, int).
		/// </summary>
		public Flowable BindParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.Params, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// The argument list is name, return type and then types; fewer than two arguments fails.
		/// Example: (Go, void, int, string) binds Types to the segment int string.
		/// </summary>
		public Flowable MatchMakeAppletMethodArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.MethodNameKey, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.ReturnValue, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindTypesSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Types may be empty, which gives a wrapper with no parameters.
		/// </summary>
		public Flowable BindTypesSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.Types, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Builds the wrapper as public &lt;ret&gt; &lt;name&gt;(params) with an empty block. The
		/// Wd calls run only for their side effects, and their results are dropped. The declaration
		/// has the six parts the class and method rules read; a seventh would be taken by the grammar
		/// rules' $method-decl clause as the return type's extra dimensions.
		/// </summary>
		public Flowable BuildAppletMethod(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolConstants.Wd).apply(((Sexp) AppletStrings.MakeAppletMethodMarker).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(SymbolConstants.Wd).apply(env.lookupVariable(SymbolConstants.MethodNameKey).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.ReturnValue).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.Types).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolConstants.Params, env.lookupVariable(SymbolConstants.Segment).apply((Compound) Compound.nil, (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolConstants.ParamNameKey, (Flowable) AppletStrings.PLetter)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolConstants.PName, (Flowable) AppletStrings.EmptyString)).forceAllSolutions();
			// Rule 3 runs once per type, in order, and each run appends one Param to Params.
			// Params, ParamNameKey and PName are defined just above in this environment so that
			// the rule's setVariable calls reach them. Two types give a Params segment of two
			// Param nodes.
			env.lookupVariable(SymbolConstants.MapSegment).apply(((Sexp) new RuleClosure(3, env, globals)).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.Types).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			// Params is spliced into the ParamList so that each Param is a direct child. An empty
			// Types list gives an empty ParamList.
			return env.lookupVariable(SymbolConstants.MethodDeclToken).apply(env.lookupVariable(SymbolConstants.DoubleDollarModifiers).apply(env.lookupVariable(SymbolConstants.PublicToken).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.ReturnValue).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.MethodNameKey).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.DoubleDollarParamList).apply(env.lookupVariable(SymbolConstants.Params).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.DoubleDollarThrows).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.BlockToken).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)))))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Accepts a single argument and binds it to T, the type of the parameter being added.
		/// </summary>
		public Flowable MatchTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.T, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 3 body. It gets a new name from GetNewVar with ParamNameKey and the type T, then
		/// rebuilds Params as a Segment of its old contents followed by Param(T, name), where the
		/// name is the result of calling AppendNames on PName. The returned value is dropped by the
		/// map in BuildAppletMethod.
		/// </summary>
		public Flowable AddParameter(Environment env, Globals globals)
		{
			// PName must be set here, because the next statement reads it to name the parameter.
			env.setVariable(SymbolConstants.PName, env.lookupVariable(SymbolConstants.GetNewVar).apply(env.lookupVariable(SymbolConstants.ParamNameKey).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.T).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			return env.setVariable(SymbolConstants.Params, env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.Params).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolConstants.ParamToken).apply(env.lookupVariable(SymbolConstants.T).cross((InternalFunction) Compound.consFunc, MUtils.theexecuting(new Compound(SymbolConstants.AppendNames, (Compound) Compound.nil), env.lookupVariable(SymbolConstants.PName)).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Needs exactly two arguments: the translated body, then the derived-class flag. Any other
		/// count gives the empty stream.
		/// </summary>
		public Flowable MatchIncludeOninitArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.TranslatedBody, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolConstants.IsDerivedClass, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 1 passes both bound values unchanged to IncludeOninit and returns its result.
		/// </summary>
		public Flowable CallIncludeOninit(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolConstants.IncludeOninit).apply(env.lookupVariable(SymbolConstants.TranslatedBody).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.IsDerivedClass).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Same two-argument pattern as rule 1, binding TranslatedBody and IsDerivedClass for the
		/// page-load rule.
		/// </summary>
		public Flowable MatchPageLoadArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.TranslatedBody, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolConstants.IsDerivedClass, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 0 body. It defines PageloadRef as PlusAssign(Dot(Id(ThisKeyword), LoadName),
		/// New(Call(Dot(Id(SystemNamespace), EventHandlerName), Param(Dot(Id(ThisKeyword),
		/// PageLoadName))))) and then rewrites TranslatedBody. The definition has to come first,
		/// because the 4004 and 4008 branches read PageloadRef.
		/// </summary>
		public Flowable AddPageLoadHandler(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolConstants.PageloadRef, env.lookupVariable(SymbolConstants.PlusAssignOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.ThisKeyword).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) AppletStrings.LoadName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.NewOperator).apply(env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.SystemNamespace).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) AppletStrings.EventHandlerName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.ThisKeyword).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) AppletStrings.PageLoadName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			return MatchTranslatedBody(env, globals);
		}
		
		/// <summary>
		/// Tries three cases in order. First, a Seq that contains a Method for
		/// InitializeComponentName with Void(), Args(...) and a Seq body is rebuilt with the
		/// page-load statement or TRUE placed first in that body. Second, any other Seq gets a new
		/// private InitializeComponent method, preceded by region and doc-comment nodes, ahead of
		/// its original elements. Third, anything else is returned unchanged.
		/// </summary>
		public Flowable MatchTranslatedBody(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolConstants.TranslatedBody).getHead();
			Flowable resultstream = null;
			Frame cframe = PairFrame.nil;
			// The search scans the children from the front, and only the head solution is used, so
			// the earliest matching method is the one rewritten.
			if ((resultstream = MatchSeqWithInitializer(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) resultstream.getHead());
				// S1, Args, BodyInitcomp, Rest and S2 are spliced back with appendFunc, so the
				// statements around the method and inside it keep their order.
				return env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.S1).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolConstants.MethodOperator).apply(((Sexp) AppletStrings.InitializeComponentName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.VoidOperator).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.ArgsOperator).apply(env.lookupVariable(SymbolConstants.Args).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.IsDerivedClass).flatmap((InternalFunction) new ifinternalfunction(4002, 4001, (Ifable) this, env, globals)).flatmap((InternalFunction) new ifinternalfunction(4004, 4003, (Ifable) this, env, globals)).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.BodyInitcomp).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.Rest).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil))))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.S2).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil))), (Flowable) null, globals);
			}
			else if ((resultstream = MatchPlainSeq(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) resultstream.getHead());
				// Here S1 is the whole original Seq content and follows the generated nodes. The
				// new method's Args is empty, and its body Seq holds only the derived-class
				// choice.
				return env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.ConstantExpression).apply(((Sexp) AppletStrings.WebFormRegionStart).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.DocCommentOperator).apply(((Sexp) AppletStrings.SummaryOpenTag).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.DocCommentOperator).apply(((Sexp) AppletStrings.DesignerRequiredComment).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.DocCommentOperator).apply(((Sexp) AppletStrings.ReplaceMethodBodyHint).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.DocCommentOperator).apply(((Sexp) AppletStrings.SummaryCloseTag).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.MethodOperator).apply(((Sexp) AppletStrings.InitializeComponentName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.VoidOperator).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.ArgsOperator).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.IsDerivedClass).flatmap((InternalFunction) new ifinternalfunction(4006, 4005, (Ifable) this, env, globals)).flatmap((InternalFunction) new ifinternalfunction(4008, 4007, (Ifable) this, env, globals)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.PrivateOperator).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolConstants.S1).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil))))))), (Flowable) null, globals);
			}
			else if ((resultstream = MatchAnyTranslatedBody(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) resultstream.getHead());
				// Not a Seq: the translated body is returned as it is.
				return env.lookupVariable(SymbolConstants.TranslatedBody);
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable MatchAnyTranslatedBody(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Matches any Seq and binds S1 to all of its children.
		/// </summary>
		public Flowable MatchPlainSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolConstants.SeqOperator)) != null)
				return MatchPlainSeqArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPlainSeqArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindS1Segment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindS1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.S1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Requires the Seq functor; the child list is then searched for an InitializeComponent
		/// method.
		/// </summary>
		public Flowable MatchSeqWithInitializer(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolConstants.SeqOperator)) != null)
				return MatchSeqWithInitializerArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSeqWithInitializerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SearchInitializeComponent(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position of the Seq's children as the InitializeComponent method, with S1
		/// bound to the children before that position. setEnd moves the end of the same SegmentAtom
		/// passed to the S1 binding as the scan advances. On the first hit it returns that match
		/// interleaved with a promise, label 4 in call, which resumes the scan one element later
		/// from the original frame, so later solutions are produced only on demand. If no position
		/// matches, the final call on the empty tail gives the empty stream.
		/// </summary>
		public Flowable SearchInitializeComponent(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe = cframe;
			Flowable firststream = null;
			SegmentAtom newatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolConstants.S1, (Flowable) newatom));
			for (; exp != Compound.nil;exp = exp.cdr, newatom.setEnd(exp))
			{
				if ((firststream = MatchInitializeComponentAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return firststream.interleave((Forzable) (new GenericPromise(this, 4, new object[]{exp, iseg, originalframe, env, globals})));
			}
			return MatchInitializeComponentAt(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element at exp must match the Method pattern. For each frame that results, label 3
		/// binds S2 to the elements after it.
		/// </summary>
		public Flowable MatchInitializeComponentAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchMethodOperator(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchS2Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindS2Segment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S2 takes the remaining elements of the outer Seq, possibly none.
		/// </summary>
		public Flowable BindS2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.S2, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		public Flowable MatchMethodOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolConstants.MethodOperator)) != null)
				return MatchMethodOperatorArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first child must equal InitializeComponentName under equalp, and the second must be
		/// Void(). Label 2 then continues with the children after Void.
		/// </summary>
		public Flowable MatchMethodOperatorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) AppletStrings.InitializeComponentName))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
				return MatchVoidOperator(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The next child must be Args(...), which binds the Args segment. Label 1 then continues
		/// with the children after it.
		/// </summary>
		public Flowable MatchArgsThenBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchArgsOperator(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The next child must be a Seq, which binds BodyInitcomp. Label 0 binds what follows as
		/// Rest.
		/// </summary>
		public Flowable MatchBodyThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchBodySeq(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest takes whatever method children remain after the body Seq, possibly none.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Requires the Seq functor for the method body; its children go to BodyInitcomp.
		/// </summary>
		public Flowable MatchBodySeq(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolConstants.SeqOperator)) != null)
				return MatchBodySeqArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchBodySeqArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBodyInitcompSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindBodyInitcompSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.BodyInitcomp, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Requires the Args functor; all of its children form the Args segment.
		/// </summary>
		public Flowable MatchArgsOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolConstants.ArgsOperator)) != null)
				return MatchArgsOperatorArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchArgsOperatorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindArgsSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindArgsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.Args, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		public Flowable MatchVoidOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolConstants.VoidOperator)) != null)
				return MatchVoidOperatorArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Void must have no children, and then the incoming frame passes through unchanged.
		/// Void(x) fails.
		/// </summary>
		public Flowable MatchVoidOperatorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction and GenericPromise. state carries
		/// the values captured when the callback was created, and for labels 0–3 and 5 arg is the
		/// frame produced by the previous matching step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
				{
					// Last step of the method pattern: binds Rest on the frame that already holds
					// Args and BodyInitcomp.
					result = MatchRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 1: 
				{
					result = MatchBodyThenRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 2: 
				{
					result = MatchArgsThenBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 3: 
				{
					// Binds S2 after the whole Method element has matched.
					result = MatchS2Rest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 4: 
				{
					// Resumes the scan one element past the position that matched. It ignores arg
					// and uses the frame from before S1 was bound.
					result = SearchInitializeComponent(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}
				
				case 5: 
				{
					// Adjoins each frame to the environment the closure was built with, storing it
					// in the static InternalFunction.addjoinresult. The wrapper for that frame is
					// then built from it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildAppletMethod(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
			}
			return result;
		}
		/// <summary>
		/// Selects which rule apply runs: 0 page-load statement, 1 IncludeOninit call, 2 wrapper
		/// builder, 3 per-type parameter, 4 class body, 5 list element, 6 parameter.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// base keeps env, which apply and call label 5 use as the outer environment for each rule
		/// body.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the rule's argument pattern, adjoins the first matching frame to
		/// the captured environment and runs the rule body. exp tells how the call was made and
		/// decides what happens on a mismatch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Stays null for a closureid that has no case. Since argsframe is then also null, the
			// mismatch check below is skipped and null is returned.
			Flowable result = null;
			Flowable argsframe = null;
			switch (closureid)
			{
				
				case 6: 
				{
					argsframe = MatchParamArgs(args, env, globals);
					if (argsframe != KStream.theEmptyStream)
						result = ProcessParam(env.adjoin((Frame) argsframe.getHead()), globals);
					break;
				}
				
				case 5: 
				{
					argsframe = MatchElementArgs(args, env, globals);
					if (argsframe != KStream.theEmptyStream)
						result = ProcessElement(env.adjoin((Frame) argsframe.getHead()), globals);
					break;
				}
				
				case 3: 
				{
					argsframe = MatchTypeArgs(args, env, globals);
					if (argsframe != KStream.theEmptyStream)
						result = AddParameter(env.adjoin((Frame) argsframe.getHead()), globals);
					break;
				}
				
				case 4: 
				{
					argsframe = MatchClassBodyArgs(args, env, globals);
					if (argsframe != KStream.theEmptyStream)
						result = ProcessAppletMethods(env.adjoin((Frame) argsframe.getHead()), globals);
					break;
				}
				
				case 2: 
				{
					argsframe = MatchMakeAppletMethodArgs(args, env, globals);
					if (argsframe != KStream.theEmptyStream)
					{
						// Outside a CallX call only the first frame is used. For CallX, each frame
						// goes through call label 5, so a wrapper is built for each solution.
						if ((object) exp != (object) SymbolConstants.CallXOperator)
							result = BuildAppletMethod(env.adjoin((Frame) argsframe.getHead()), globals);
						else
							result = argsframe.flatmap((InternalFunction) new GenericInternalFunction(this, 5, new object[]{globals}));
					}
					break;
				}
				
				case 1: 
				{
					argsframe = MatchIncludeOninitArgs(args, env, globals);
					if (argsframe != KStream.theEmptyStream)
						result = CallIncludeOninit(env.adjoin((Frame) argsframe.getHead()), globals);
					break;
				}
				
				case 0: 
				{
					argsframe = MatchPageLoadArgs(args, env, globals);
					if (argsframe != KStream.theEmptyStream)
						result = AddPageLoadHandler(env.adjoin((Frame) argsframe.getHead()), globals);
					break;
				}
				
			}
			// Argument mismatch. CallX calls get the empty stream, a call whose exp is a symbol
			// gets that symbol back, and anything else raises UnknownErrorException, with a fixed
			// message when exp is null.
			if (argsframe == KStream.theEmptyStream)
			{
				if ((object) exp == (object) SymbolConstants.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return result;
		}
	}
}
