/*
 * Implements one rewrite rule over s-expressions. PatternTypeConstructor matches a two-element
 * directive, ((ClsidSymbol x) (ProgIdSymbol y)), binding ClsId to x and ProgId to y, and it
 * defines PatternMatchClosure under Trans. Applying that closure to one argument checks the import
 * segment for a (PercentImport InteropServicesNamespace) entry and appends one if none matches. It
 * then sets ComRegisterVar to TRUE and calls PercentComRegister. Matchers return streams:
 * KStream.theEmptyStream means failure and a Frame is one solution. flatmap and interleave chain
 * matchers together, and their continuations come back through call or ifmethod by integer label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.ComInteropRules {
	public  class PatternMatchClosure: ClosureAtom{
		public override  Flowable ifmethod(int label, Environment env, Globals globals){
			Flowable result= null;
			switch(label){
				// The one-element argument list holds ProgId.
				case 1449: result= env.lookupVariable(ComSymbols.PercentComRegister).apply(((Compound) env.lookupVariable(ComSymbols.ProgId).cross(Compound.consFunc, Compound.nil)), ((Flowable) null), globals);
				break;
				// The argument is a single string built by StringAppend from three parts:
				// GetTypeLibName applied to GetSimpObject applied to GetProject(), then
				// DotSeparator, then DefinitionNameVar.
				case 1450: result= env.lookupVariable(ComSymbols.PercentComRegister).apply(((Compound) env.lookupVariable(ComSymbols.StringAppend).apply(((Compound) env.lookupVariable(ComSymbols.GetTypeLibName).apply(((Compound) env.lookupVariable(ComSymbols.GetSimpObject).apply(((Compound) env.lookupVariable(ComSymbols.GetProject).apply(((Compound) Compound.nil), ((Flowable) null), globals).cross(Compound.consFunc, Compound.nil)), ((Flowable) null), globals).cross(Compound.consFunc, Compound.nil)), ((Flowable) null), globals).cross(Compound.consFunc, ((Sexp) MarshalAtoms.DotSeparator).cross(Compound.consFunc, env.lookupVariable(ComSymbols.DefinitionNameVar).cross(Compound.consFunc, Compound.nil)))), ((Flowable) null), globals).cross(Compound.consFunc, Compound.nil)), ((Flowable) null), globals);
				break;
			}
			return result;
		}
		
		
		/// <summary>
		/// Succeeds only for a list of exactly one element, binding TlAtom to it. For example, (a)
		/// gives {TlAtom: a}, while () and (a b) give the empty stream.
		/// </summary>
		public  Flowable BindSingleArgument(Compound exp, Environment env, Globals globals){
			Frame cframe=PairFrame.nil;
			if(!(exp==Compound.nil) && exp.cdr==Compound.nil){
				{
					cframe= cframe.addBinding(new Binding(ComSymbols.TlAtom, ((Flowable) exp.car)));
					return cframe;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public  Flowable ExpandRuleSolutions(Environment env, Globals globals){
			// forceAllSolutions runs the lazy import check and rewrite to completion before the
			// register call below.
			MatchAndRewrite(env, globals).forceAllSolutions();
			env.setVariable(ComSymbols.ComRegisterVar, ((Flowable) Globals.TRUE)).forceAllSolutions();
			// EqualPredicate compares ProgId with PlaceholderEmpty. ifinternalfunction then
			// continues at ifmethod label 1450 or 1449 depending on that result.
			return env.lookupVariable(ComSymbols.EqualPredicate).apply(((Compound) env.lookupVariable(ComSymbols.ProgId).cross(Compound.consFunc, ((Sexp) MarshalAtoms.PlaceholderEmpty).cross(Compound.consFunc, Compound.nil))), ((Flowable) null), globals).flatmap(new ifinternalfunction(1450, 1449, this, env, globals));
		}
		
		
		public  Flowable MatchAndRewrite(Environment env, Globals globals){
			// Only the head of the ImportSegmentVar stream is inspected.
			Sexp parts=env.lookupVariable(ComSymbols.ImportSegmentVar).getHead();
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			// This is a reference comparison against the shared empty-stream singleton. Any other
			// value counts as a match.
			if((object)(result= MatchSegmentAtom(parts, cframe, env, globals))!=(object)KStream.theEmptyStream){
				{
					// An existing import was found, so nothing is rewritten and nil is returned.
					env= env.adjoin(((Frame) result.getHead()));
					return Compound.nil;
				}
			}
			else {
				if((object)(result= ReturnFrame(parts, PairFrame.nil, env, globals))!=(object)KStream.theEmptyStream){
					{
						env= env.adjoin(((Frame) result.getHead()));
						// No existing import matched. The segment is rebuilt as the old
						// ImportSegmentVar contents appended with one new (PercentImport
						// InteropServicesNamespace) element.
						return env.setVariable(ComSymbols.ImportSegmentVar, env.lookupVariable(ComSymbols.Segment).apply(((Compound) env.lookupVariable(ComSymbols.ImportSegmentVar).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.PercentImport).apply(((Sexp) MarshalAtoms.InteropServicesNamespace).cross(Compound.consFunc, Compound.nil), ((Flowable) null), globals).cross(Compound.consFunc, Compound.nil))), ((Flowable) null), globals));
					}
				}
				else {
					return Globals.FALSE;
				}
			}
		}
		
		
		public  Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals){
			// Returns the given frame unchanged, whatever expr is.
			return cframe;
		}
		
		
		public  Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Anything other than a SegmentAtom fails immediately.
			if(exp is SegmentAtom){
				return MatchSegmentValue(((Compound) ((SegmentAtom) exp).segmentValue()), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public  Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		
		public  Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			// The caller's frame is kept without the FirstString binding, so a resumed scan can
			// create a fresh SegmentAtom.
			Frame newframe=cframe;
			Flowable result=null;
			SegmentAtom bf= new SegmentAtom(iseg, exp);
			cframe= cframe.addBinding(new Binding(ComSymbols.FirstString, bf));
			while(exp!=Compound.nil){
				// On success, the scan yields this solution first and interleaves a promise (call
				// label 1) that continues the scan after the matched element.
				if((object)(result= MatchElements(((Compound) exp), cframe, env, globals))!=(object)KStream.theEmptyStream){
					return result.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, newframe, env, globals}));
				}
				exp= exp.cdr;
				// bf is the same object already placed in the binding, so moving its end also
				// widens the bound prefix.
				bf.setEnd(exp);
			}
			// At this point exp is nil, so this call returns the empty stream.
			return MatchElements(((Compound) exp), cframe, env, globals);
		}
		
		
		public  Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp!=Compound.nil){
				{
					// The head must be the import form. Each frame it produces continues at call
					// label 0, which binds the tail.
					return MatchFunctorForm(((Sexp) exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public  Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		
		
		public  Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			// SecondString covers everything after the matched element, up to the end of the list.
			cframe= cframe.addBinding(new Binding(ComSymbols.SecondString, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		public  Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			// wfeFunctorCheckExpression returns null when exp is not a PercentImport form.
			if(!((exp= WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentImport))==null)){
				{
					return MatchLiteralTail(((Compound) exp).cdr, cframe, env, globals);
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public  Flowable MatchLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals){
			// The form must have exactly one argument, and that argument must be equalp to
			// InteropServicesNamespace.
			if(!(exp==Compound.nil) && exp.cdr==Compound.nil && exp.car.equalp(MarshalAtoms.InteropServicesNamespace)){
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public override  Flowable call(int label, Object[] state, Sexp arg){
			Flowable result=null;
			switch(label){
				// arg is the frame produced by the preceding matcher.
				case 0: result= MatchRemainder(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
				break;
				// Resumes the scan one element past the previous match, using the saved frame that
				// lacks FirstString.
				case 1: result= MatchSegmentSequence(((Compound) ((Compound) state[0]).cdr), ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
				break;
			}
			return result;
		}
		
		
		private int closureid= 0;
		public PatternMatchClosure(int cid, Environment env, Globals globals): base(env) {
			closureid= cid;
		}
		public override  Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result=null;
			Flowable subst=null;
			switch(closureid){
				case 0:
				// A failed argument match leaves subst as the empty stream, which the fallback
				// below handles.
				if(!(subst=BindSingleArgument((Compound) args, env, globals)).Equals(KStream.theEmptyStream)){
					{
						result= ExpandRuleSolutions(env.adjoin(((Frame) subst.getHead())), globals);
					}
				}
				break;
			}
			// When matching fails, the result depends on exp: CallXOperator yields the empty
			// stream, any other SymbolAtom is returned as is, and anything else throws. A null exp
			// throws with the message "Out of the language".
			if(KStream.theEmptyStream.Equals(subst)){
				if(exp==ComSymbols.CallXOperator){
					result= KStream.theEmptyStream;
				}
				else {
					if(exp is SymbolAtom){
						result= exp;
					}
					else {
						throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
					}
				}
			}
			return result;
		}
		}
	public  class PatternTypeConstructor: TypeConstructor{
		public static  Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals){
			// The VjComDirective type is declared before the constructor's own constructor defines
			// VjComDirective as a variable.
			env.declareType(ComSymbols.VjComDirective);
			return env.defineVariable(functor, new PatternTypeConstructor(env, globals));
		}
		
		
		public override void execbody(Environment env, Globals globals){
			env.defineVariable(ComSymbols.Trans, new PatternMatchClosure(0, env, globals));
		}
		
		
		/// <summary>
		/// The first element must be a ClsidSymbol form with one argument, which binds ClsId. Each
		/// resulting frame continues at call label 0 to match the rest.
		/// </summary>
		public override  Flowable match(Compound exp, Environment env, Globals globals){
			Frame cframe=PairFrame.nil;
			if(!(exp==Compound.nil)){
				return MatchTypeFunctor(((Sexp) exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public  Flowable MatchTypeForm(Compound exp, Frame cframe, Environment env, Globals globals){
			// After the ClsId form, exactly one element must remain.
			if(!(exp==Compound.nil) && exp.cdr==Compound.nil){
				return MatchNamedFunctor(((Sexp) exp.car), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public  Flowable MatchNamedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			// The element must be a ProgIdSymbol form with exactly one argument, which becomes
			// ProgId.
			if(!((exp= WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ProgIdSymbol))==null)){
				{
					return BindSingleParameter(((Compound) exp).cdr, cframe, env, globals);
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public  Flowable BindSingleParameter(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil) && exp.cdr==Compound.nil){
				{
					cframe= cframe.addBinding(new Binding(ComSymbols.ProgId, ((Flowable) exp.car)));
					return cframe;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public  Flowable MatchTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			// wfeFunctorCheckExpression returns null unless exp is a ClsidSymbol form, in which
			// case the match fails.
			if(!((exp= WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ClsidSymbol))==null)){
				{
					return BindTypeParameter(((Compound) exp).cdr, cframe, env, globals);
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public  Flowable BindTypeParameter(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil) && exp.cdr==Compound.nil){
				{
					cframe= cframe.addBinding(new Binding(ComSymbols.ClsId, ((Flowable) exp.car)));
					return cframe;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public override  Flowable call(int label, Object[] state, Sexp arg){
			Flowable result=null;
			switch(label){
				// arg is the frame that already holds ClsId. The remaining list is matched for the
				// ProgId form.
				case 0: result= MatchTypeForm(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
				break;
			}
			return result;
		}
		
		
		public PatternTypeConstructor(Environment e, Globals g): base(ComSymbols.ComRegisterSymbol){
			env= e;
			globals= g;
			type= ComSymbols.VjComDirective;
			// Registering this instance under VjComDirective in the supplied environment happens
			// as a side effect of construction.
			e.defineVariable(ComSymbols.VjComDirective, this);
		}
	}
}
