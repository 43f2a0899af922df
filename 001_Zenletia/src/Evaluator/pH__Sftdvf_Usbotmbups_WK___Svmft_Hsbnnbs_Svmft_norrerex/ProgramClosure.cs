/*
 * Rewrites declaration forms for the interpreter by pattern matching, with closureid choosing one
 * of six matcher and body pairs. Ids 0 and 3 match a declaration's leading arguments plus a
 * BlockMarker body and rebuild it through ClassDecl or InterfaceDecl, with the collected
 * ComVtOffset method entries placed ahead of the other statements. Matching is a chain of small
 * methods: each checks one part of the input and either extends a Frame of bindings or returns
 * KStream.theEmptyStream. Each next step is passed on as a GenericInternalFunction or
 * GenericPromise carrying a label and a state array, and call(label, state, arg) routes that label
 * back to the right method. The bodies for ids 0 and 3 define FindComMethod as new ProgramClosure
 * instances (1 and 2, or 4 and 5) over their environment. Ids 2 and 5 then call FindComMethod
 * again on what is left, taking out one entry per call and appending it to ListComMethods.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// A class that represents a closure in the interpreter.
	/// </summary>
	public class ProgramClosure : ClosureAtom
	{
		/// <summary>
		/// Selects which matcher and body apply runs. Ids 0 and 3 match declarations with a block,
		/// 1 and 4 match a single argument and return it, and 2 and 5 extract one ComMethod entry
		/// from a segment. Only the constructor sets it.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// cid should be one of the ids in apply's switch (0 to 5). With any other id, tempresult
		/// stays null, no branch in apply fires and apply returns null. env goes to ClosureAtom and
		/// is the environment that each match frame is later adjoined onto.
		/// </summary>
		public ProgramClosure(int cid,Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the matcher for closureid against args, then the body procedure on the resulting
		/// bindings. A matcher yields a Frame, a stream built from frames, or
		/// KStream.theEmptyStream. exp decides between using the first match only and flat-mapping
		/// the body over the match stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tempresult = null;
			switch(closureid){
				// Id 5: args must be a single SegmentAtom. On a match the body is
				// DefineListProcedure, reached through continuation label 20 when exp is
				// CallXOperator.
				case 5:
				tempresult = this.EvaluateUnaryFrame(args, env, globals);
				// For any exp other than CallXOperator, only the head frame of the match is
				// adjoined onto env and used. With CallXOperator the stream is flat-mapped through
				// call, where label 20 adjoins each element's head frame in turn.
				if (tempresult != KStream.theEmptyStream)
					if (exp != SymbolCatalog.CallXOperator) result = this.DefineListProcedure(env.adjoin((Frame) tempresult.getHead()), globals);
					else result = tempresult.flatmap(new GenericInternalFunction(this, 20, new object[] { globals }));
				break;
				// Id 4: args must be exactly one element, bound to P, and the result is that
				// element itself. This case has no CallXOperator branch, so both kinds of exp take
				// the first frame.
				case 4:
				tempresult = this.ExtractFirstBinding(args, env, globals);
				if (tempresult != KStream.theEmptyStream) result = this.LookupFirstVariable(env.adjoin((Frame) tempresult.getHead()), globals);
				break;
				// Id 2 follows id 5 with the class-side steps. It runs DefineSecondProcedure
				// directly, or label 6 when exp is CallXOperator.
				case 2:
				tempresult = this.ExtractSingleBinding(args, env, globals);
				if (tempresult != KStream.theEmptyStream)
					if (exp != SymbolCatalog.CallXOperator) result = this.DefineSecondProcedure(env.adjoin((Frame) tempresult.getHead()), globals);
					else result = tempresult.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
				break;
				// Id 1 follows id 4: exactly one argument, returned unchanged through P.
				case 1:
				tempresult = this.ExtractPairBinding(args, env, globals);
				if (tempresult != KStream.theEmptyStream) result = this.LookupPairVariable(env.adjoin((Frame) tempresult.getHead()), globals);
				break;
				// Id 3: args are modifiers, name, extends and one BlockMarker form. The body
				// DefineSubstitutionRules builds an InterfaceDecl, reached through label 27 when
				// exp is CallXOperator.
				case 3:
				tempresult = this.EvaluateTernaryArgs(args, env, globals);
				if (tempresult != KStream.theEmptyStream)
					if (exp != SymbolCatalog.CallXOperator) result = this.DefineSubstitutionRules(env.adjoin((Frame) tempresult.getHead()), globals);
					else result = tempresult.flatmap(new GenericInternalFunction(this, 27, new object[] { globals }));
				break;
				// Id 0 is like id 3 with a fourth leading argument bound to Implements, five
				// elements in all. The body DefineTwoArgProcedure builds a ClassDecl, reached
				// through label 13 when exp is CallXOperator.
				case 0:
				tempresult = this.BindFourArguments(args, env, globals);
				if (tempresult != KStream.theEmptyStream)
					if (exp != SymbolCatalog.CallXOperator) result = this.DefineTwoArgProcedure(env.adjoin((Frame) tempresult.getHead()), globals);
					else result = tempresult.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
				break;
			}
			// Handles no match. Under CallXOperator the result is an empty stream, and a
			// SymbolAtom exp is returned as the result. Any other exp throws
			// UnknownErrorException; that includes the null that the body procedures here pass
			// when they recurse, which gives the message "Out of the language".
			if (tempresult == KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator) result = KStream.theEmptyStream;
				else if (exp is SymbolAtom) result = exp; else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;
		}

			/// <summary>
			/// Binds the first three elements of args to Modifiers, Name and Extends in a fresh
			/// frame, then requires exactly one more element, the block. Example: (m n e
			/// (BlockMarker ...)) goes on to the block, while (m n e) or (m n e b x) yields the
			/// empty stream.
			/// </summary>
			public Flowable EvaluateTernaryArgs(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (exp != Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, ((Flowable) exp.car)));
					exp = exp.cdr;
				} else {
					return KStream.theEmptyStream;
				}
				if (exp != Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, ((Flowable) exp.car)));
					exp = exp.cdr;
				} else {
					return KStream.theEmptyStream;
				}
				if (exp != Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Extends, ((Flowable) exp.car)));
					exp = exp.cdr;
				} else {
					return KStream.theEmptyStream;
				}
				// The block must be the last element; exp.cdr being nil is what rules out extra
				// trailing arguments.
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return EvaluateFunctorBody(exp.car, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Accepts the block only if WfeHelper.wfeFunctorCheckExpression finds it headed by
			/// BlockMarker. Its tail, the list of statements, is then searched for a method entry.
			/// </summary>
			public Flowable EvaluateFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BlockMarker)) != null) {
					return EvaluateBody(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Starts the split search with both the segment start and the current position at the
			/// first statement.
			/// </summary>
			public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return EvaluateBodySegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Tries each position in the statement list as the place of the matched entry. Slot1
			/// is a SegmentAtom from iseg up to the current position: with statements [a, b, c],
			/// the first try has Slot1 empty and tests a. If a fails, the loop moves to [b, c] and
			/// Slot1 becomes [a]. Slot2 is bound later to what follows the match, so Slot1, Com and
			/// Slot2 together give back the whole list.
			/// </summary>
			public Flowable EvaluateBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// cframew0 keeps the frame as it was before Slot1 was bound. The deferred search
				// restarts from it and binds a Slot1 segment of its own.
				Frame cframew0 = cframe;
				Flowable tempresult = null;
				SegmentAtom ch = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, ch));
				// The loop step moves exp and also moves ch's end. ch is the same object already
				// bound under Slot1, so the frame sees the longer prefix without a new binding.
				for (; exp != Compound.nil; exp = exp.cdr, ch.setEnd(exp)) {
					// At the first position that matches, the matches there are returned
					// interleaved with a promise (label 26) that resumes the search one position
					// later. Later split points are produced only as the stream is read.
					if ((tempresult = EvaluateFirstThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream) return tempresult.interleave(new GenericPromise(this, 26, new object[] { exp, iseg, cframew0, env, globals }));
				}
				// Reached only when no position matched. exp is nil here, so EvaluateFirstThenRest
				// returns the empty stream.
				return EvaluateFirstThenRest(exp, cframe, env, globals);
			}

			/// <summary>
			/// Matches the statement at the current position. For each resulting frame, label 25
			/// then binds Slot2 to the statements after it.
			/// </summary>
			public Flowable EvaluateFirstThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateHeadThenRest(((Compound) exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[] { ((Compound) exp).cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds Slot2 through BindSegmentFrame, with the remaining statements as both
			/// arguments.
			/// </summary>
			public Flowable EvaluateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSegmentFrame(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Slot2 is the SegmentAtom from exp to the end of the list, the statements after the
			/// matched one.
			/// </summary>
			public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Matches the statement's structure first. Label 24 then binds Com to the whole
			/// statement on each frame that results.
			/// </summary>
			public Flowable EvaluateHeadThenRest(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable tempresult = null;
				tempresult = EvaluateFunctorHead(exp, cframe, env, globals);
				return tempresult.flatmap(new GenericInternalFunction(this, 24, new object[] { exp, env, globals }));
			}

			/// <summary>
			/// Com is the complete matched statement; the id 0 and id 3 bodies put it back between
			/// Slot1 and Slot2.
			/// </summary>
			public Flowable BindExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Com, exp));
				return cframe;
			}

			/// <summary>
			/// The statement must be a ComList form; its arguments go on to EvaluateSegmentHead.
			/// </summary>
			public Flowable EvaluateFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComList)) != null) {
					return EvaluateSegmentHead(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first ComList argument must be a segment that starts with a ComMethod. Label 23
			/// then checks the remaining ComList arguments. An empty argument list fails.
			/// </summary>
			public Flowable EvaluateSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateSegmentItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// After the segment, exactly one ComList argument may remain and is bound to
			/// DefKeyword. Zero, or two or more, fail.
			/// </summary>
			public Flowable EvaluateSingleArgForm(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.DefKeyword, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Accepts only a SegmentAtom; the list it holds is matched from its first element.
			/// </summary>
			public Flowable EvaluateSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp is SegmentAtom) {
					return EvaluateRestSegment(((Sexp) (SegmentAtom) exp).segmentValue(), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The segment's first element must be a ComMethod form. Label 22 then binds the rest
			/// of the segment.
			/// </summary>
			public Flowable EvaluateRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateFunctorList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds ComRest through BindSegmentList, with the segment elements after the ComMethod
			/// form.
			/// </summary>
			public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSegmentList(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// ComRest covers the segment elements from exp to the end, after the ComMethod form.
			/// </summary>
			public Flowable BindSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ComRest, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Requires a ComMethod head; its operands are matched by EvaluateArgList.
			/// </summary>
			public Flowable EvaluateFunctorList(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComMethod)) != null) {
					return EvaluateArgList(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first operand must be a ComVtOffset form. Label 21 then binds the operands after
			/// it.
			/// </summary>
			public Flowable EvaluateArgList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateOperatorForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds ComMethodRest through BindFormList.
			/// </summary>
			public Flowable EvaluateFormList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindFormList(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// ComMethodRest covers the ComMethod operands after the ComVtOffset form.
			/// </summary>
			public Flowable BindFormList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ComMethodRest, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Requires a ComVtOffset head; its single operand becomes VtOffset.
			/// </summary>
			public Flowable EvaluateOperatorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComVtOffset)) != null) {
					return EvaluateSingleOperand(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Needs exactly one operand: (ComVtOffset v) binds VtOffset to v. No operand, or more
			/// than one, fails.
			/// </summary>
			public Flowable EvaluateSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.VtOffset, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Body for id 3, run on the environment adjoined with a match frame. It starts
			/// ListComMethods as an empty Segment and defines FindComMethod with closures 4 and 5
			/// over this environment. It then rebuilds the block's statements as Slot1, Com, Slot2
			/// through GroupHeaderFooterComments, runs FindComMethod on that list, and builds the
			/// InterfaceDecl. Each statement's value is dropped, so forceAllSolutions is what makes
			/// it run before the next statement.
			/// </summary>
			public Flowable DefineSubstitutionRules(Environment env, Globals globals)
			{
				((Sexp) env.defineVariable(SymbolCatalog.ListComMethods, ((Flowable) env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals)))).forceAllSolutions();
				((Sexp) env.defineVariable(SymbolCatalog.FindComMethod, new ProgramClosure(4, env, globals))).forceAllSolutions();
				((Sexp) env.defineVariable(SymbolCatalog.FindComMethod, new ProgramClosure(5, env, globals))).forceAllSolutions();
				// InitNewBlock and CloseBlock, sent to StatementsControl, come before and after
				// the Decls grouping; Decls has to stay between them.
				MUtils.theexecuting(new Compound(SymbolCatalog.InitNewBlock, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
				((Sexp) env.defineVariable(SymbolCatalog.Decls, env.lookupVariable(SymbolCatalog.GroupHeaderFooterComments).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Com).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, Compound.nil))), null, globals))).forceAllSolutions();
				// Closes the block opened above, after Decls is defined and before FindComMethod
				// runs on it.
				MUtils.theexecuting(new Compound(SymbolCatalog.CloseBlock, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
				((Sexp) env.defineVariable(SymbolCatalog.BodyWithoutComMethods, env.lookupVariable(SymbolCatalog.FindComMethod).apply(env.lookupVariable(SymbolCatalog.Decls).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
				// The result is InterfaceDecl applied to (Modifiers Name Extends (BlockMarker
				// ...)). The block holds OrderComs of the collected ListComMethods appended before
				// BodyWithoutComMethods, so the method entries come ahead of the other statements.
				return env.lookupVariable(SymbolCatalog.InterfaceDecl).apply(env.lookupVariable(SymbolCatalog.Modifiers).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Extends).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.OrderComs).apply(env.lookupVariable(SymbolCatalog.ListComMethods).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.BodyWithoutComMethods).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals);
			}

			/// <summary>
			/// Matcher for id 5: args must be exactly one element, a SegmentAtom whose list is
			/// searched for a method entry. Bindings start from a fresh empty frame.
			/// </summary>
			public Flowable EvaluateUnaryFrame(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return EvaluateUnaryItem(exp.car, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable EvaluateUnaryItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp is SegmentAtom) {
					return EvaluateSegmentForms(((Sexp) (SegmentAtom) exp).segmentValue(), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Starts the split search with the segment start and the current position both at the
			/// first element.
			/// </summary>
			public Flowable EvaluateSegmentForms(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return EvaluateSegmentFormsLoop(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Same split search as EvaluateBodySegment, over the segment's list: Slot1 is the
			/// prefix before the tested element, and label 19 resumes one position later. Here the
			/// matched element is kept as ComMethodEntry and what follows it as Rest.
			/// </summary>
			public Flowable EvaluateSegmentFormsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cframew0 = cframe;
				Flowable tempresult = null;
				SegmentAtom ch = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, ch));
				// Moving exp also moves the end of ch, which is the Slot1 value already in the
				// frame.
				for (; exp != Compound.nil; exp = exp.cdr, ch.setEnd(exp)) {
					// The first position that matches returns its matches, interleaved with a
					// promise (label 19) for the positions after it.
					if ((tempresult = EvaluateFormTail(exp, cframe, env, globals)) != KStream.theEmptyStream) return tempresult.interleave(new GenericPromise(this, 19, new object[] { exp, iseg, cframew0, env, globals }));
				}
				// Reached only after the list is exhausted with no match; exp is nil, so the
				// result is the empty stream.
				return EvaluateFormTail(exp, cframe, env, globals);
			}

			/// <summary>
			/// Matches the element at the current position. Label 18 then binds Rest to the
			/// elements after it.
			/// </summary>
			public Flowable EvaluateFormTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateFormHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds Rest through BindFormSegment.
			/// </summary>
			public Flowable EvaluateFormSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindFormSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Rest is the SegmentAtom from exp to the list's end. DefineListProcedure joins Slot1
			/// and Rest to get the list without the matched element.
			/// </summary>
			public Flowable BindFormSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Checks the element's structure. Label 17 then binds ComMethodEntry to the whole
			/// element, whose header and footer comments DefineListProcedure reads.
			/// </summary>
			public Flowable EvaluateFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable tempresult = null;
				tempresult = EvaluateFunctorArgs(exp, cframe, env, globals);
				return tempresult.flatmap(new GenericInternalFunction(this, 17, new object[] { exp, env, globals }));
			}

			/// <summary>
			/// ComMethodEntry is the original matched element, kept unchanged as the source of
			/// comments.
			/// </summary>
			public Flowable BindExpressionArg(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ComMethodEntry, exp));
				return cframe;
			}

			/// <summary>
			/// The element must be a ComList form.
			/// </summary>
			public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComList)) != null) {
					return EvaluateArgTail(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first ComList argument must be a segment. Label 16 then requires exactly one
			/// more argument.
			/// </summary>
			public Flowable EvaluateArgTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateOperandSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Exactly one remaining ComList argument is bound to DefKeyword, which
			/// DefineListProcedure puts back into the rebuilt entry.
			/// </summary>
			public Flowable EvaluateSingleForm(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.DefKeyword, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Accepts only a SegmentAtom; its list is matched from the first element.
			/// </summary>
			public Flowable EvaluateOperandSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp is SegmentAtom) {
					return EvaluateOperandList(((Sexp) (SegmentAtom) exp).segmentValue(), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first segment element must be a ComMethod form. Label 15 then binds the
			/// segment's later elements to Rest2.
			/// </summary>
			public Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateOperandItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds Rest2 through BindOperandSegment.
			/// </summary>
			public Flowable EvaluateOperandBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindOperandSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Rest2 covers the segment elements after the ComMethod form, kept in the rebuilt
			/// entry after the new ComMethod.
			/// </summary>
			public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest2, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Requires a ComMethod head for the first segment element.
			/// </summary>
			public Flowable EvaluateOperandItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComMethod)) != null) {
					return EvaluateOperandTail(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first ComMethod operand must be ComVtOffset. Label 14 then binds the remaining
			/// operands to Rest1.
			/// </summary>
			public Flowable EvaluateOperandTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateOperandFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds Rest1 through BindOperandSequence.
			/// </summary>
			public Flowable EvaluateOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindOperandSequence(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Rest1 covers the ComMethod operands after the ComVtOffset form. The ComMethod
			/// rebuilt in DefineListProcedure has just these, without the ComVtOffset.
			/// </summary>
			public Flowable BindOperandSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest1, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Requires a ComVtOffset head for the first ComMethod operand.
			/// </summary>
			public Flowable EvaluateOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComVtOffset)) != null) {
					return EvaluateOperandSingle(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Exactly one operand, bound to VtOffset, which later labels the entry in
			/// ListComMethods.
			/// </summary>
			public Flowable EvaluateOperandSingle(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.VtOffset, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Body for id 5. It rebuilds the matched entry as ComList of a Segment holding
			/// ComMethod(Rest1...) followed by Rest2, plus DefKeyword, which drops the ComVtOffset
			/// operand. It copies header and footer comments from ComMethodEntry onto the new
			/// entry, appends a Segment of [VtOffset, NewComMethod] to ListComMethods, and calls
			/// FindComMethod on Slot1 plus Rest. Example: for [a, E, b] where E matches with offset
			/// v, ListComMethods gains [v, E'] and the search goes on with [a, b].
			/// </summary>
			public Flowable DefineListProcedure(Environment env, Globals globals)
			{
				((Sexp) env.defineVariable(SymbolCatalog.NewComMethod, env.lookupVariable(SymbolCatalog.ComList).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ComMethod).apply(env.lookupVariable(SymbolCatalog.Rest1).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Rest2).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DefKeyword).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
				// Reads GetHeaderComments from the original entry and passes the result as the
				// single argument of AddHeaderComments on the new entry.
				MUtils.theexecuting(new Compound(SymbolCatalog.AddHeaderComments, Compound.nil), env.lookupVariable(SymbolCatalog.NewComMethod)).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetHeaderComments, Compound.nil), env.lookupVariable(SymbolCatalog.ComMethodEntry)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
				// Copies footer comments from the original entry to the new one in the same way as
				// the header comments.
				MUtils.theexecuting(new Compound(SymbolCatalog.AddFooterComments, Compound.nil), env.lookupVariable(SymbolCatalog.NewComMethod)).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetFooterComments, Compound.nil), env.lookupVariable(SymbolCatalog.ComMethodEntry)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
				// setVariable, unlike the defineVariable calls above, assigns the ListComMethods
				// binding made by the id 0 or id 3 body. That is how entries found in successive
				// recursive calls accumulate in one list.
				env.setVariable(SymbolCatalog.ListComMethods, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ListComMethods).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.VtOffset).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewComMethod).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
				// Recurses on the list with the matched element removed, passing exp null. What
				// apply does when no entry remains follows from its handling of a failed match.
				return env.lookupVariable(SymbolCatalog.FindComMethod).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}

			/// <summary>
			/// Matcher for id 4: exactly one argument, bound to P in a fresh frame. Any other count
			/// gives the empty stream.
			/// </summary>
			public Flowable ExtractFirstBinding(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.P, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Returns the argument bound by ExtractFirstBinding, unchanged.
			/// </summary>
			public Flowable LookupFirstVariable(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.P);
			}

			/// <summary>
			/// Matcher for id 0: binds Modifiers, Name, Extends and Implements from the first four
			/// arguments, then requires exactly one more, the block. A list of four elements, or of
			/// six, gives the empty stream.
			/// </summary>
			public Flowable BindFourArguments(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (exp != Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, exp.car));
					exp = exp.cdr;
				} else {
					return KStream.theEmptyStream;
				}
				if (exp != Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car));
					exp = exp.cdr;
				} else {
					return KStream.theEmptyStream;
				}
				if (exp != Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Extends, exp.car));
					exp = exp.cdr;
				} else {
					return KStream.theEmptyStream;
				}
				if (exp != Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Implements, exp.car));
					exp = exp.cdr;
				} else {
					return KStream.theEmptyStream;
				}
				// The block must be the fifth and last argument.
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return EvaluateFourthArg(exp.car, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Accepts the block only if it is headed by BlockMarker; its statements are then
			/// searched.
			/// </summary>
			public Flowable EvaluateFourthArg(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BlockMarker)) != null) {
					return EvaluateFourthArgTail(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Starts the split search with the segment start and the current position both at the
			/// first statement.
			/// </summary>
			public Flowable EvaluateFourthArgTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return EvaluateSegmentForm2(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Split search over the block's statements for id 0. Slot1 is the prefix before the
			/// tested statement, and label 12 resumes one position later from cframew0, the frame
			/// before Slot1 was bound.
			/// </summary>
			public Flowable EvaluateSegmentForm2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cframew0 = cframe;
				Flowable tempresult = null;
				SegmentAtom ch = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, ch));
				// The loop step also moves ch's end, and ch is the Slot1 value already in the
				// frame, so Slot1 always covers the statements before exp.
				for (; exp != Compound.nil; exp = exp.cdr, ch.setEnd(exp)) {
					// The first matching position returns its matches interleaved with a lazy
					// search of the positions that follow.
					if ((tempresult = EvaluateSegmentItem2(exp, cframe, env, globals)) != KStream.theEmptyStream) return tempresult.interleave(new GenericPromise(this, 12, new object[] { exp, iseg, cframew0, env, globals }));
				}
				// Reached only with exp nil after no match, which yields the empty stream.
				return EvaluateSegmentItem2(exp, cframe, env, globals);
			}

			/// <summary>
			/// Matches the statement at the current position. Label 11 then binds Slot2 to the
			/// statements after it.
			/// </summary>
			public Flowable EvaluateSegmentItem2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateHeadArg2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds Slot2 through BindSegmentArg2.
			/// </summary>
			public Flowable BindSegmentForm2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSegmentArg2(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Slot2 covers the statements after the matched one; the id 0 body rebuilds the block
			/// as Slot1, Com, Slot2.
			/// </summary>
			public Flowable BindSegmentArg2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Checks structure first. Label 10 then binds Com to the whole statement.
			/// </summary>
			public Flowable EvaluateHeadArg2(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable tempresult = null;
				tempresult = EvaluateFunctorArg2(exp, cframe, env, globals);
				return tempresult.flatmap(new GenericInternalFunction(this, 10, new object[] { exp, env, globals }));
			}

			/// <summary>
			/// Com is the complete matched statement.
			/// </summary>
			public Flowable BindExpressionArg2(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Com, exp));
				return cframe;
			}

			/// <summary>
			/// The statement must be a ComList form.
			/// </summary>
			public Flowable EvaluateFunctorArg2(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComList)) != null) {
					return EvaluateArgList2(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first ComList argument must be a segment. Label 9 then needs exactly one further
			/// argument.
			/// </summary>
			public Flowable EvaluateArgList2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateSegmentArg2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// The single remaining ComList argument is bound to DefKeyword. None, or more than
			/// one, fails.
			/// </summary>
			public Flowable EvaluateSingleArg2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.DefKeyword, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Accepts only a SegmentAtom; its list is matched from the first element.
			/// </summary>
			public Flowable EvaluateSegmentArg2(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp is SegmentAtom) {
					return EvaluateRestSegment2(((Sexp) (SegmentAtom) exp).segmentValue(), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first segment element must be a ComMethod form. Label 8 binds the elements after
			/// it to ComRest.
			/// </summary>
			public Flowable EvaluateRestSegment2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateOperatorArg2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds ComRest through BindFormList2.
			/// </summary>
			public Flowable EvaluateFormList2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindFormList2(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// ComRest covers the segment elements after the ComMethod form.
			/// </summary>
			public Flowable BindFormList2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ComRest, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Requires a ComMethod head.
			/// </summary>
			public Flowable EvaluateOperatorArg2(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComMethod)) != null) {
					return EvaluateOperatorList2(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first ComMethod operand must be a ComVtOffset form. Label 7 binds the rest to
			/// ComMethodRest.
			/// </summary>
			public Flowable EvaluateOperatorList2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateOperatorItem2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds ComMethodRest through BindOperatorList2.
			/// </summary>
			public Flowable BindOperatorArg2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindOperatorList2(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// ComMethodRest covers the ComMethod operands after ComVtOffset.
			/// </summary>
			public Flowable BindOperatorList2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ComMethodRest, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Requires a ComVtOffset head.
			/// </summary>
			public Flowable EvaluateOperatorItem2(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComVtOffset)) != null) {
					return EvaluateOperatorTail2(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Exactly one operand, bound to VtOffset.
			/// </summary>
			public Flowable EvaluateOperatorTail2(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.VtOffset, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Body for id 0. It takes the same steps as DefineSubstitutionRules, but with closures
			/// 1 and 2 as FindComMethod and a ClassDecl that also carries Implements.
			/// forceAllSolutions drives each statement whose value is dropped.
			/// </summary>
			public Flowable DefineTwoArgProcedure(Environment env, Globals globals)
			{
				((Sexp) env.defineVariable(SymbolCatalog.ListComMethods, ((Flowable) env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals)))).forceAllSolutions();
				((Sexp) env.defineVariable(SymbolCatalog.FindComMethod, new ProgramClosure(1, env, globals))).forceAllSolutions();
				((Sexp) env.defineVariable(SymbolCatalog.FindComMethod, new ProgramClosure(2, env, globals))).forceAllSolutions();
				// Opens the StatementsControl block before Decls is grouped; CloseBlock below ends
				// it.
				MUtils.theexecuting(new Compound(SymbolCatalog.InitNewBlock, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
				((Sexp) env.defineVariable(SymbolCatalog.Decls, env.lookupVariable(SymbolCatalog.GroupHeaderFooterComments).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Com).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, Compound.nil))), null, globals))).forceAllSolutions();
				MUtils.theexecuting(new Compound(SymbolCatalog.CloseBlock, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
				((Sexp) env.defineVariable(SymbolCatalog.BodyWithoutComMethods, env.lookupVariable(SymbolCatalog.FindComMethod).apply(env.lookupVariable(SymbolCatalog.Decls).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
				// ClassDecl receives (Modifiers Name Extends Implements (BlockMarker ...)). The
				// block is OrderComs of ListComMethods appended before BodyWithoutComMethods.
				return env.lookupVariable(SymbolCatalog.ClassDecl).apply(env.lookupVariable(SymbolCatalog.Modifiers).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Extends).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Implements).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.OrderComs).apply(env.lookupVariable(SymbolCatalog.ListComMethods).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.BodyWithoutComMethods).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}

			/// <summary>
			/// Matcher for id 2, the same shape as EvaluateUnaryFrame: a single SegmentAtom
			/// argument.
			/// </summary>
			public Flowable ExtractSingleBinding(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return EvaluateSegmentSingle(exp.car, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Accepts only a SegmentAtom and searches the list it holds.
			/// </summary>
			public Flowable EvaluateSegmentSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp is SegmentAtom) {
					return EvaluateSegmentArgs(((Sexp) (SegmentAtom) exp).segmentValue(), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Starts the split search with the segment start and the current position both at the
			/// first element.
			/// </summary>
			public Flowable EvaluateSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return EvaluateSegmentBody2(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Split search over the segment's list for id 2. Label 5 resumes at the next position.
			/// For a match, the continuation chain binds VtOffset, Rest1, Rest2, DefKeyword,
			/// ComMethodEntry and Rest, in that order.
			/// </summary>
			public Flowable EvaluateSegmentBody2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cframew0 = cframe;
				Flowable tempresult = null;
				SegmentAtom ch = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, ch));
				// Advancing exp also moves the end of ch, which is bound as Slot1.
				for (; exp != Compound.nil; exp = exp.cdr, ch.setEnd(exp)) {
					// The first matching position returns its matches, interleaved with the
					// deferred search from the next position.
					if ((tempresult = EvaluateSegmentStep(exp, cframe, env, globals)) != KStream.theEmptyStream) return tempresult.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, cframew0, env, globals }));
				}
				// Reached only with exp nil after no match, which gives the empty stream.
				return EvaluateSegmentStep(exp, cframe, env, globals);
			}

			/// <summary>
			/// Matches the element at exp. Label 4 then binds Rest to the elements after it.
			/// </summary>
			public Flowable EvaluateSegmentStep(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateSegmentStep2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds Rest through BindSegmentStep2.
			/// </summary>
			public Flowable BindSegmentStep(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSegmentStep2(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Rest covers the elements after the matched one; DefineSecondProcedure recurses on
			/// Slot1 plus Rest.
			/// </summary>
			public Flowable BindSegmentStep2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Checks structure first. Label 3 then binds ComMethodEntry to the whole element.
			/// </summary>
			public Flowable EvaluateSegmentStep2(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable tempresult = null;
				tempresult = EvaluateFunctorStep(exp, cframe, env, globals);
				return tempresult.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
			}

			/// <summary>
			/// ComMethodEntry is the original element, the source of the copied header and footer
			/// comments.
			/// </summary>
			public Flowable BindExpressionStep(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ComMethodEntry, exp));
				return cframe;
			}

			/// <summary>
			/// The element must be a ComList form.
			/// </summary>
			public Flowable EvaluateFunctorStep(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComList)) != null) {
					return EvaluateStepArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first ComList argument must be a segment. Label 2 then requires exactly one more
			/// argument.
			/// </summary>
			public Flowable EvaluateStepArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateStepSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// The single remaining ComList argument is bound to DefKeyword.
			/// </summary>
			public Flowable SingleStepBinding(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.DefKeyword, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Accepts only a SegmentAtom.
			/// </summary>
			public Flowable EvaluateStepSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp is SegmentAtom) {
					return EvaluateStepList(((Sexp) (SegmentAtom) exp).segmentValue(), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first segment element must be ComMethod. Label 1 binds the elements after it to
			/// Rest2.
			/// </summary>
			public Flowable EvaluateStepList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateStepFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds Rest2 through BindStepSegment.
			/// </summary>
			public Flowable BindStepList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindStepSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Rest2 covers the segment elements after the ComMethod form.
			/// </summary>
			public Flowable BindStepSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest2, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Requires a ComMethod head.
			/// </summary>
			public Flowable EvaluateStepFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComMethod)) != null) {
					return EvaluateStepOperands(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first ComMethod operand must be ComVtOffset. Label 0 binds the remaining
			/// operands to Rest1.
			/// </summary>
			public Flowable EvaluateStepOperands(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					return EvaluateStepHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds Rest1 through BindStepSegment2.
			/// </summary>
			public Flowable BindStepOperand(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindStepSegment2(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Rest1 covers the ComMethod operands after ComVtOffset, which go into the rebuilt
			/// ComMethod.
			/// </summary>
			public Flowable BindStepSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest1, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// Requires a ComVtOffset head.
			/// </summary>
			public Flowable EvaluateStepHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ComVtOffset)) != null) {
					return BindStepTail(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Exactly one operand, bound to VtOffset.
			/// </summary>
			public Flowable BindStepTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.VtOffset, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Body for id 2. It takes the same steps as DefineListProcedure: it rebuilds the entry
			/// without its ComVtOffset, copies comments, appends [VtOffset, entry] to
			/// ListComMethods, and recurses through the FindComMethod that DefineTwoArgProcedure
			/// defined.
			/// </summary>
			public Flowable DefineSecondProcedure(Environment env, Globals globals)
			{
				((Sexp) env.defineVariable(SymbolCatalog.NewComMethod, env.lookupVariable(SymbolCatalog.ComList).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ComMethod).apply(env.lookupVariable(SymbolCatalog.Rest1).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Rest2).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DefKeyword).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
				// Moves header comments from the original entry onto the rebuilt one.
				MUtils.theexecuting(new Compound(SymbolCatalog.AddHeaderComments, Compound.nil), env.lookupVariable(SymbolCatalog.NewComMethod)).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetHeaderComments, Compound.nil), env.lookupVariable(SymbolCatalog.ComMethodEntry)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
				MUtils.theexecuting(new Compound(SymbolCatalog.AddFooterComments, Compound.nil), env.lookupVariable(SymbolCatalog.NewComMethod)).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetFooterComments, Compound.nil), env.lookupVariable(SymbolCatalog.ComMethodEntry)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
				// Assigns the ListComMethods binding from the id 0 body, so entries from
				// successive calls collect there.
				env.setVariable(SymbolCatalog.ListComMethods, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ListComMethods).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.VtOffset).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewComMethod).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
				// Recurses on Slot1 plus Rest, the list without the matched element, with exp
				// null.
				return env.lookupVariable(SymbolCatalog.FindComMethod).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}

			/// <summary>
			/// Matcher for id 1: exactly one argument, bound to P.
			/// </summary>
			public Flowable ExtractPairBinding(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.P, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Returns the argument bound by ExtractPairBinding, unchanged.
			/// </summary>
			public Flowable LookupPairVariable(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.P);
			}

			/// <summary>
			/// Continuation dispatcher for GenericInternalFunction and GenericPromise. label picks
			/// the step, state holds the values saved when the continuation was built, and arg is
			/// what the previous step produced. Labels 0–5 serve id 2, 7–12 id 0, 14–19 id 5 and
			/// 21–26 id 3. Labels 6, 13, 20 and 27 run a body on each match under CallXOperator. An
			/// unknown label returns null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch (label) {
					// For the frame-extending labels, state is [remaining list or element, env,
					// globals] and arg is the Frame to extend.
					case 0:
					result = BindStepOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 1:
					result = BindStepList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 2:
					result = SingleStepBinding((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 3:
					result = BindExpressionStep((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 4:
					result = BindSegmentStep((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					// Promise label: state is [saved position, iseg, frame before Slot1, env,
					// globals]. It resumes the split search at the element after the saved
					// position.
					case 5:
					result = EvaluateSegmentBody2(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					// arg is one element of the match stream. Its head frame is adjoined onto this
					// closure's env and stored in the static InternalFunction.addjoinresult before
					// the body runs; state holds only globals.
					case 6:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = DefineSecondProcedure(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					case 7:
					result = BindOperatorArg2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 8:
					result = EvaluateFormList2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 9:
					result = EvaluateSingleArg2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 10:
					result = BindExpressionArg2((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 11:
					result = BindSegmentForm2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					// Resumes EvaluateSegmentForm2 one position past the saved one, starting from
					// the saved frame.
					case 12:
					result = EvaluateSegmentForm2(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					case 13:
					// Same as label 6, for the id 0 body DefineTwoArgProcedure.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = DefineTwoArgProcedure(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					case 14:
					result = EvaluateOperandSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 15:
					result = EvaluateOperandBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 16:
					result = EvaluateSingleForm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 17:
					result = BindExpressionArg((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 18:
					result = EvaluateFormSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					// Resumes EvaluateSegmentFormsLoop one position past the saved one.
					case 19:
					result = EvaluateSegmentFormsLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					case 20:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = DefineListProcedure(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					case 21:
					result = EvaluateFormList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 22:
					result = EvaluateSegmentList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 23:
					result = EvaluateSingleArgForm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 24:
					result = BindExpressionFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case 25:
					result = EvaluateSegmentBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					// Resumes EvaluateBodySegment one position past the saved one.
					case 26:
					result = EvaluateBodySegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					case 27:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = DefineSubstitutionRules(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				return result;
			}

	}
}
