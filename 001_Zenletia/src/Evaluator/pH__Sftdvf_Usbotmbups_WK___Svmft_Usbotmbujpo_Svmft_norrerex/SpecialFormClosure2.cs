/*
 * Implements four special forms, chosen by the closure id given at construction, each of which
 * matches its argument list against a fixed shape and evaluates a body. apply runs one matcher
 * chain that builds a binding frame, then evaluates the body in the closure's environment extended
 * by that frame. The matchers in this class return KStream.theEmptyStream when the shape does not
 * fit, and callers test for that shared object by reference. When the call expression is
 * SymbolCatalog.CallXOperator, each element of the match stream is fed to the body through flatmap
 * with a GenericInternalFunction, whose label and state array come back through call; otherwise
 * only the head frame is used. Bodies look up procedures in the extended environment and apply
 * them to argument lists built with cross, consFunc and appendFunc. The guard of form 2 is a chain
 * of tests linked through call labels 5, 4, 3 and 2, and form 0 adds a Self binding through label
 * 0.
 */
using System;
using System.Runtime.InteropServices;


using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid. apply picks a matcher and a body for ids
	/// 0 to 3, and call resumes the stream continuations tagged with labels 0 to 8 that those paths
	/// create with GenericInternalFunction(this, label, state).
	/// </summary>
	public class SpecialFormClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Selects the form that apply runs. 0 matches a nested NewOperator/CallOperator argument
		/// and builds a Bag result through DefineClosureProcedure. 1 returns its single argument. 2
		/// guards a single argument with the IsString/IsNumber/IsEqual chain before calling
		/// TempBlock. 3 matches a CastOperator pair and calls CorrectStatement.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Stores the form id and hands env to the ClosureAtom base constructor; the globals
		/// argument is not stored, because apply and call each receive globals as a parameter.
		/// </summary>
		public SpecialFormClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		:base(env) {
			this.closureid = cid;
		}
		/// <summary>
		/// Matches args against the form chosen by closureid and evaluates that form's body. exp
		/// selects the mode: when it is the same object as SymbolCatalog.CallXOperator, the whole
		/// stream of match results is flat-mapped through the body; otherwise only the head frame
		/// is adjoined to the inherited env and the body runs once. When matching fails, the result
		/// also depends on exp: the empty stream for CallXOperator, exp itself for a SymbolAtom,
		/// and an UnknownErrorException for anything else.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// retVal stays null until a body or the failure rules below assign it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			// Receives the matcher result, a frame on success or KStream.theEmptyStream on
			// failure; the failure test after the switch reads it again.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env1 = null;
			switch (this.closureid)
			{
				// Form 3: a single CastOperator expression with exactly two operands, bound to X
				// and Expression and then passed to ReconstructList.
				case 3:
					env1 = MatchSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
					// Compared by reference with the shared KStream.theEmptyStream object that the
					// matchers return when the shape does not fit.
					if((object) env1 != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Outside CallXOperator mode only the head of env1 is adjoined. In that
						// mode each element of env1 goes through call label 8, which adjoins that
						// element's head frame and runs ReconstructList.
						if((object) exp != (object) SymbolCatalog.CallXOperator)
							retVal = ReconstructList((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (env1.getHead())),(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
						else
							retVal=env1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8, new object [] { globals }));
					}
				break;
				// Form 2: a single argument bound to Stat. It is accepted only when the guard
				// chain in ExpandMatchResult yields a value other than FALSE, and the body then
				// calls TempBlock with no arguments.
				case 2:
					env1 = MatchSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
					if((object) env1 != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Same split as in form 3, with call label 7 running EvaluateEmptyForm for
						// each element.
						if((object) exp != (object) SymbolCatalog.CallXOperator)
							retVal = EvaluateEmptyForm((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (env1.getHead())),(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
						else
							retVal=env1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7, new object [] { globals }));
					}
				break;
				// Form 1 binds its single argument to Stat and returns it through
				// LookupSingleArgument. It has no CallXOperator branch, so even in that mode only
				// the head frame is used.
				case 1:
					env1 = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
					if((object) env1 != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						retVal = LookupSingleArgument((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (env1.getHead())),(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
				break;
				// Form 0: a single argument that is a NewOperator expression, whose one operand is
				// a CallOperator expression with at least one operand. It binds RefKeyword, Rest
				// and Self, then runs DefineClosureProcedure.
				case 0:
					env1 = MatchOneArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
					if((object) env1 != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Per-element mode goes through call label 1.
						if((object) exp != (object) SymbolCatalog.CallXOperator)
							retVal = DefineClosureProcedure((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (env1.getHead())),(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
						else
							retVal=env1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1, new object [] { globals }));
					}
				break;
			}
			// Failure handling shared by all four forms. Example: form 1 applied to two arguments
			// fails the one-element check, so when exp is a SymbolAtom the call returns exp
			// unchanged instead of throwing.
			if((object) env1 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// This test comes before the SymbolAtom test, so in CallXOperator mode a failed
				// match always yields no solutions rather than exp or an error.
				if((object) exp == (object) SymbolCatalog.CallXOperator)
					retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					retVal = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( (((object) exp) == null?"Out of the language":((object) exp).ToString()));
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) retVal);
		}
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction objects created in this class.
		/// label selects the step, state holds the values captured when the function was created,
		/// and arg is the stream element being processed. Labels pair with their creators as
		/// follows: 0 MatchArgumentWithFunctor, 1 form 0, 2 ReduceFalseWithCadr, 3
		/// ReduceFalseWithCar, 4 ReduceIfFalseToFalse, 5 ExpandBindings, 6 ExpandMatchResult, 7
		/// form 2, 8 form 3. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object [] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			switch(label)
			{
				// state is {exp, env, globals} from MatchArgumentWithFunctor, and arg is a frame
				// produced by CheckFunctorArgument; Self is added to that frame.
				case 0:
					retVal=BindArgument((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;	
				// Same steps as the head-frame branch of form 0, applied to one element of the
				// match stream.
				case 1:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult and read back on the next line. Because the
					// field is static, the value stays visible to other code after this call.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
					retVal=DefineClosureProcedure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;	
				// Labels 2 to 5 carry state {env, globals} and pass each test result arg to the
				// next reducer of the form 2 guard chain.
				case 2:
					retVal=ReduceToFalse((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;	
				case 3:
					retVal=ReduceFalseWithCadr((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;	
				case 4:
					retVal=ReduceFalseWithCar((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;	
				case 5:
					retVal=ReduceIfFalseToFalse((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;	
				// Filter used by ExpandMatchResult: state[0] is the match frame, which is kept for
				// any result other than FALSE.
				case 6:
					// A FALSE result returns the empty stream at once, so this element contributes
					// no frame.
					if((object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						retVal = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;	
				// Per-element body of form 2.
				case 7:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
					retVal=EvaluateEmptyForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;	
				// Per-element body of form 3.
				case 8:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
					retVal=ReconstructList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			}
			// Labels 0 to 5, 7 and 8 return the called method's stream; label 6 returns early on
			// FALSE.
			return retVal;
		}
		/// <summary>
		/// First step of form 3. It accepts an argument list of exactly one element and hands that
		/// element to MatchFunctorCall with an empty PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Each match starts from an empty PairFrame, and bindings are added with addBinding as
			// the chain descends.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The reference check for nil comes first, so exp.cdr is read only on a non-empty
			// list.
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchFunctorCall((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds when wfeFunctorCheckExpression returns non-null for exp with functor
		/// CastOperator; the cdr of the returned expression, its operand list, goes to
		/// BindTwoOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The assignment replaces the local exp with the checker's result, so the cdr taken
			// next belongs to that returned expression.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp,SymbolCatalog.CastOperator)) != null)
				return BindTwoOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two operands. Example: operands (a b) give X = a and Expression = b,
		/// while (a) or (a b c) fail with the empty stream. Each addBinding returns a frame, and
		/// that returned frame is the one kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// exp here holds only the operands; the functor was removed by the caller's cdr.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr;
				cframe =cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr;
				return cframe;
			}
			
			// Failure is the shared empty stream, which apply recognises by reference.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of form 3: calls CorrectStatement with a one-element argument list made by consing
		/// the Expression value onto nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReconstructList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Both CorrectStatement and Expression are read from the environment extended with the
			// match frame, so Expression is the second CastOperator operand.
			return env.lookupVariable(SymbolCatalog.CorrectStatement)
			.apply(env.lookupVariable(SymbolCatalog.Expression)
				.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// First step of form 2: one argument, bound to Stat by BindSingleItem and then filtered by
		/// ExpandMatchResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return ExpandMatchResult(BindSingleItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs the guard chain in env extended by matchresult and turns its outcome into a match
		/// stream. The frame itself is returned when the outcome is a single non-FALSE value, and
		/// nothing when the outcome is FALSE or the empty stream. For a longer stream, the frame is
		/// returned once per non-FALSE element through call label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An already failed match is passed on unchanged, before matchresult is cast to a
			// Frame.
			if((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			// matchresult is adjoined as a frame so that Stat is visible to ExpandBindings.
			retVal=ExpandBindings((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if((object) retVal == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if(retVal.isSingletonStream())
				if((object) retVal != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					retVal = matchresult;
				else
					retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				retVal=retVal.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6, new object []{matchresult}));
			return retVal;
		}
		/// <summary>
		/// Guard chain, step 1: applies IsString to (Stat). Each result passes through call label 5
		/// to ReduceIfFalseToFalse, which either returns it or moves on to the next test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.IsString)
			.apply(env.lookupVariable(SymbolCatalog.Stat)
				.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5, new object []{env,globals}));
		}
		/// <summary>
		/// Binds Stat to exp without inspecting it, so this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Stat,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Step 2 of the guard chain. A symbolic arg throws, because the chain needs a constant. A
		/// value other than FALSE is returned as the chain's result, and only FALSE moves on.
		/// Example: if IsString yields a non-FALSE constant, the chain stops here with that value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalseToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant");
			if((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// IsNumber is applied to (Stat) in the same env, and each of its results comes
				// back through label 4.
				return env.lookupVariable(SymbolCatalog.IsNumber)
				.apply(env.lookupVariable(SymbolCatalog.Stat)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
					.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4, new object []{env,globals}));
			
			}
			
			
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) arg);
		}
		/// <summary>
		/// Step 3: if IsNumber gave FALSE, tests IsEqual on Stat and the value of calling TrueValue
		/// with no arguments, continuing through label 3; any other constant result is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseWithCar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant");
			if((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The argument list (Stat, TrueValue()) is built by consing Stat onto the
				// one-element list produced by the inner cross.
				return env.lookupVariable(SymbolCatalog.IsEqual)
				.apply(env.lookupVariable(SymbolCatalog.Stat)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
					env.lookupVariable(SymbolCatalog.TrueValue)
					.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
					.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3, new object []{env,globals}));
			
			}
			
			
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) arg);
		}
		/// <summary>
		/// Step 4: same as step 3, but compares Stat with the result of FalseValue() and continues
		/// through label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseWithCadr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant");
			if((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsEqual)
				.apply(env.lookupVariable(SymbolCatalog.Stat)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
					env.lookupVariable(SymbolCatalog.FalseValue)
					.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
					.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2, new object []{env,globals}));
			
			}
			
			
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) arg);
		}
		/// <summary>
		/// Last step: after the symbolic check, the result is returned as it is, and
		/// ExpandMatchResult or label 6 decides acceptance. So Stat passes the guard when any of
		/// IsString, IsNumber, equality with TrueValue() or equality with FalseValue() gives a
		/// non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant");
			// Globals.FALSE is the same object as arg here, so both branches return arg.
			if((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			
			
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) arg);
		}
		/// <summary>
		/// Body of form 2: calls the procedure bound to TempBlock with an empty argument list and
		/// returns its result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.TempBlock)
			.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Form 1 matcher: accepts exactly one argument and binds it to Stat; zero or several
		/// arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The nil check comes first, so exp.cdr is read only on a non-empty list.
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Stat,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of form 1: the result is the Stat value, so the form returns its argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSingleArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.Stat);
		}
		/// <summary>
		/// Form 0 matcher, outer layer: takes exactly one argument and hands it to
		/// MatchArgumentWithFunctor to be taken apart.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchArgumentWithFunctor(exp.car,cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs the destructuring chain, then adds Self to each resulting frame through call label
		/// 0. The state captures the parameter exp, which is the whole argument;
		/// CheckFunctorArgument reassigns only its own copy, so Self is bound to the expression
		/// before any destructuring.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentWithFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			retVal=CheckFunctorArgument(exp,cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			// flatmap applies label 0 to each frame of the chain's result.
			return retVal
			.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0, new object []{exp,env,globals}))
			;
		}
		/// <summary>
		/// Adds Self, bound to the whole form 0 argument, to a frame that already holds RefKeyword
		/// and Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Self,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Accepts exp when wfeFunctorCheckExpression finds functor NewOperator, and passes its
		/// operand list on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp,SymbolCatalog.NewOperator)) != null)
				return MatchSingleArgumentList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The NewOperator expression must have exactly one operand, which is then checked for
		/// CallOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return CheckSecondFunctor(exp.car,cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a CallOperator expression and passes its operands to BindRestArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp,SymbolCatalog.CallOperator)) != null)
				return BindRestArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one operand: the first is bound to RefKeyword, and the remainder,
		/// possibly nil, to Rest. Example: operands (r a b) give RefKeyword = r and a Rest that
		/// spans (a b); an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				// exp then moves past the first operand, so Rest starts at the second.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RefKeyword,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else		
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return BindSegmentRest(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom from exp to nil, covering every remaining element. It never
		/// fails, and when exp is nil the segment is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Body of form 0. It first defines NewVarName in env as MUtils.theexecuting on a
		/// (NameKeyword) pattern and the result of GetNewVar applied to (TempName). All solutions
		/// are forced, so the definition runs before the return expression reads NewVarName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineClosureProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.NewVarName, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.NameKeyword, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
			env.lookupVariable(SymbolCatalog.GetNewVar)
			.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAtoms.TempName)
				.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// Returns Bag applied to two arguments. The first is FieldsDeclOperator over the list
			// from ExpandTemplateSegments with two entries appended:
			// IdOperator(DotnetAddNames(RefKeyword)) and FieldDeclOperator(NewVarName, Self). The
			// second is IdOperator(NewVarName). appendFunc joins the expanded list with the
			// two-element tail, and consFunc builds each fixed-length argument list.
			return env.lookupVariable(SymbolCatalog.Bag)
			.apply(env.lookupVariable(SymbolCatalog.FieldsDeclOperator)
				.apply(ExpandTemplateSegments((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals)
				.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, 
				env.lookupVariable(SymbolCatalog.IdOperator)
				.apply(env.lookupVariable(SymbolCatalog.DotnetAddNames)
					.apply(env.lookupVariable(SymbolCatalog.RefKeyword)
						.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				env.lookupVariable(SymbolCatalog.FieldDeclOperator)
				.apply(env.lookupVariable(SymbolCatalog.NewVarName)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
					env.lookupVariable(SymbolCatalog.Self)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
			.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
			env.lookupVariable(SymbolCatalog.IdOperator)
			.apply(env.lookupVariable(SymbolCatalog.NewVarName)
				.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Expands the first value of CurrentStatement. For a FieldsDeclMarker expression, the
		/// result is ArrowSymbol(AddDefaultModifier(...), FieldKeyword). Otherwise PassThroughFrame
		/// supplies an empty frame and the result is Segment called with no arguments. FALSE is
		/// returned if both matches fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplateSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of the CurrentStatement stream is matched; later values are not used
			// here.
			var head =env.lookupVariable(SymbolCatalog.CurrentStatement).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// On a match, Rest is bound to all operands of the marker expression, and that frame
			// is adjoined before the lookups below.
			if((retVal=MatchTemplateHead(head,cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (retVal.getHead()));
				// AddDefaultModifier receives the theexecuting result for a (Modifiers) pattern
				// against CurrentStatement, appended to nil so that it serves as the argument
				// list. Its result is consed onto (FieldKeyword) to form ArrowSymbol's two
				// arguments.
				return env.lookupVariable(SymbolCatalog.ArrowSymbol)
				.apply(env.lookupVariable(SymbolCatalog.AddDefaultModifier)
					.apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Modifiers, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
					env.lookupVariable(SymbolCatalog.CurrentStatement)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FieldKeyword)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if((retVal=PassThroughFrame(head,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoins the frame from PassThroughFrame before looking up Segment.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (retVal.getHead()));
				// Segment is called with an empty argument list, and its result becomes the list
				// that DefineClosureProcedure appends to.
				return env.lookupVariable(SymbolCatalog.Segment)
				.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Ignores expr and returns the frame it is given, so as a matcher it accepts any
		/// expression and adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe);
		}
		/// <summary>
		/// Accepts an expression with functor FieldsDeclMarker and binds its operands through
		/// MatchTemplateTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp,SymbolCatalog.FieldsDeclMarker)) != null)
				return MatchTemplateTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the operand list as both the list and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindTemplateSegment(exp,exp,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom from exp to nil, which covers all operands of the marker
		/// expression; it never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
	}
}
