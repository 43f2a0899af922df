/*
 * Collects field declarations into a Data segment of groups, where each group holds a TRUE or
 * FALSE flag, an NDims value and one or more declarations. Closure 0 binds its single argument to
 * Decls, and SolveQuery sets up Data, Index and InsertElem, then maps closure 2 over Decls.
 * Closure 2 passes each element X to InsertElem, which is closure 1. Closure 1 accepts only a
 * FieldDeclSymbol expression and binds Name, NDims, Inits and Decl from it. It then runs
 * ChainInternalFunctions, whose labelled cases in ifmethod either start a new group or add Decl to
 * the newest one.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex {
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
public class GoalClosure : ClosureAtom {
	/// <summary>
	/// Holds the bodies of the labelled branches. The two labels given to each ifinternalfunction
	/// name cases here, and the truth of the incoming value picks which one runs.
	/// </summary>
	public override Flowable ifmethod (int label, Environment env, Globals globals) {
		Flowable result = null;
		switch (label) {
		// Compares Index with NDims for the current declaration. The result picks between case
		// 738, which joins the newest group, and case 737, which opens a group flagged FALSE.
		case 745:
			result = 
		env.lookupVariable(
			SymbolRegistry.EqualSymbol).apply(
			
		env.lookupVariable(
			SymbolRegistry.IndexSymbol).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.NDimsSymbol).cross((InternalFunction)Compound.consFunc,
			Compound.nil)), null, globals).flatmap((InternalFunction)new 
		ifinternalfunction(738, 737, this, env, globals));
			break;
		case 746:
			result = 
		RecordTrueBranch(env, globals);
			break;
		// Cases 743 and 744 form one branch pair, as do 741 and 742 and also 739 and 740, so each
		// pair yields a constant or a further comparison for the next flatmap in
		// ChainInternalFunctions.
		case 743:
			result = 
		Globals.FALSE;
			break;
		// Takes the parent of CurrentClassRef, gets its handle, looks up Name through
		// GetVarHandle, and compares the result with zero.
		case 744:
			result = 
		env.lookupVariable(
			SymbolRegistry.EqualSymbol).apply(
			
		((Sexp)(
		JavaTypeNames.Zero)).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.GetVarHandleSymbol).apply(
			
		Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(
		new Compound(
			(Sexp)(
		SymbolRegistry.GetHandleSymbol),
			Compound.nil),
		
		Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(
		new Compound(
			(Sexp)(
		SymbolRegistry.GetParentSymbol),
			Compound.nil),
		env.lookupVariable(
			SymbolRegistry.CurrentClassRefSymbol)).apply(
		Compound.nil, null, globals)).apply(
		Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.NameSymbol).cross((InternalFunction)Compound.consFunc,
			Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,
			Compound.nil)), null, globals).flatmap((InternalFunction)new 
		ifinternalfunction(740, 739, this, env, globals));
			break;
		case 741:
			result = 
		Globals.TRUE;
			break;
		case 742:
			result = 
		Globals.FALSE;
			break;
		case 739:
			result = 
		Globals.TRUE;
			break;
		case 740:
			result = 
		Globals.FALSE;
			break;
		case 737:
			result = 
		RecordFalseBranch(env, globals);
			break;
		// Sets Data to a new segment whose first group is the old first group with Decl appended,
		// followed by the rest of Data. For example, if Data is ((FALSE 2 a) …), it becomes
		// ((FALSE 2 a b) …). Index is left unchanged, so the next declaration with the same NDims
		// can join this group too.
		case 738:
			result = 
		env.setVariable(
			SymbolRegistry.DataSymbol,
			env.lookupVariable(
			SymbolRegistry.SegmentSymbol).apply(
			
		env.lookupVariable(
			SymbolRegistry.AppendSegmentSymbol).apply(
			
		env.lookupVariable(
			SymbolRegistry.SegmentFirstSymbol).apply(
			
		env.lookupVariable(
			SymbolRegistry.DataSymbol).cross((InternalFunction)Compound.consFunc,
			Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.SegmentSymbol).apply(
			
		env.lookupVariable(
			SymbolRegistry.DeclSymbol).cross((InternalFunction)Compound.consFunc,
			Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
			Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.SegmentRestSymbol).apply(
			
		env.lookupVariable(
			SymbolRegistry.DataSymbol).cross((InternalFunction)Compound.consFunc,
			Compound.nil), null, globals).cross((InternalFunction)Compound.appendFunc,
			Compound.nil)), null, globals));
			break;
		}
		return result;
	}
/// <summary>
/// Succeeds only on a one-element argument list, binding that element to DeclsSymbol. Any other
/// shape, including nil, gives the empty stream, which apply treats as a failed match. The frame is
/// returned directly as the Flowable.
/// </summary>
public Flowable BindSingleArgument(
		Compound exp, 
		Environment env, Globals globals
	) {
		Frame cframe = PairFrame.nil;
		if ((object)exp!=(object)Compound.nil && (object)exp.cdr==(object)Compound.nil ) {
			cframe = cframe.addBinding( new Binding(SymbolRegistry.DeclsSymbol, exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
/// <summary>
/// The definitions must come before the MapSegment call, because closure 2 looks up InsertElem and
/// closure 1 reads and sets Data and Index in this environment while the mapping runs. Index starts
/// at -1 and Data starts as an empty segment.
/// </summary>
public Flowable SolveQuery(
		Environment env, Globals globals
	) {
		((Sexp)(env.defineVariable(SymbolRegistry.LineSymbol,
		JavaTypeNames.Zero))).forceAllSolutions();
		((Sexp)(env.defineVariable(SymbolRegistry.DataSymbol,
		env.lookupVariable(
			SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals)))).forceAllSolutions();
		((Sexp)(env.defineVariable(SymbolRegistry.IndexSymbol,
		JavaTypeNames.MinusOne))).forceAllSolutions();
		((Sexp)(env.defineVariable(SymbolRegistry.InsertElemSymbol,
		(Flowable)new GoalClosure(1, env, globals)))).forceAllSolutions();
		// forceAllSolutions drives the mapping now, so that every declaration has updated Data
		// before it is read below.
		env.lookupVariable(
			SymbolRegistry.MapSegmentSymbol).apply(((Sexp)(new GoalClosure(2, env, globals))).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.DeclsSymbol).cross((InternalFunction)Compound.consFunc,
			Compound.nil)), null, globals).forceAllSolutions();
		// New groups are pushed onto the front of Data, so reversing it returns the groups in the
		// order their declarations appeared in Decls.
		return env.lookupVariable(
			SymbolRegistry.SegmentReverseSymbol).apply(
		env.lookupVariable(
			SymbolRegistry.DataSymbol).cross((InternalFunction)Compound.consFunc,
			Compound.nil), null, globals);
	}
/// <summary>
/// Works the same way as BindSingleArgument, but binds the single element to XSymbol for closure 2.
/// </summary>
public Flowable BindSingleOperand(
		Compound exp, 
		Environment env, Globals globals
	) {
		Frame cframe = PairFrame.nil;
		if ((object)exp!=(object)Compound.nil && (object)exp.cdr==(object)Compound.nil ) {
			cframe = cframe.addBinding( new Binding(SymbolRegistry.XSymbol, exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
public Flowable ContinueWithRest(
		Environment env, Globals globals
	) {
		return env.lookupVariable(
			SymbolRegistry.InsertElemSymbol).apply(
		env.lookupVariable(
			SymbolRegistry.XSymbol).cross((InternalFunction)Compound.consFunc,
			Compound.nil), null, globals);
	}
/// <summary>
/// The frame starts empty, and ResolveAndFlatten fills it only when the single argument matches a
/// FieldDecl form.
/// </summary>
public Flowable ProcessSingleGoal(
		Compound exp, 
		Environment env, Globals globals
	) {
		Frame cframe = PairFrame.nil;
		if ((object)exp!=(object)Compound.nil && (object)exp.cdr==(object)Compound.nil ) return ResolveAndFlatten(exp.car, cframe, env, globals);
		return KStream.theEmptyStream;
	}
/// <summary>
/// Binds the argument fields first. The flatmap then calls call with label 0 on each resulting
/// frame, which adds Decl as the whole expression.
/// </summary>
public Flowable ResolveAndFlatten(
		Sexp exp, Frame cframe, 
		Environment env, Globals globals
	) {
		Flowable result = null;
		result = CheckFunctorThenBind(exp, cframe, env, globals);
		return result.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new Object[]{exp, env, globals}));
	}
public Flowable BindFrameExpression(
		Sexp exp, Frame cframe, 
		Environment env, Globals globals
	) {
		cframe = cframe.addBinding( new Binding(SymbolRegistry.DeclSymbol, exp));
		return cframe;
	}
/// <summary>
/// When the functor check returns a non-null expression, its cdr is treated as the argument list.
/// Any other expression gives the empty stream.
/// </summary>
public Flowable CheckFunctorThenBind(
		Sexp exp, Frame cframe, 
		Environment env, Globals globals
	) {
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.FieldDeclSymbol))!=null) return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
/// <summary>
/// The first argument becomes Name and the second becomes NDims. Fewer than two arguments gives the
/// empty stream. For example, a FieldDecl expression with arguments a 2 x y binds Name=a and
/// NDims=2, and passes the list x y on.
/// </summary>
public Flowable BindTwoArguments(
		Compound exp, 
		Frame cframe, Environment env, Globals globals
	) {
		if ((object)exp!=(object)Compound.nil ) {
			cframe = cframe.addBinding( new Binding(SymbolRegistry.NameSymbol, exp.car));
			exp = exp.cdr;
		} else return KStream.theEmptyStream;
		if ((object)exp!=(object)Compound.nil ) {
			cframe = cframe.addBinding( new Binding(SymbolRegistry.NDimsSymbol, exp.car));
			exp = exp.cdr;
		} else return KStream.theEmptyStream;
		return BindSegment(exp, exp, cframe, env, globals);
	}
public Flowable BindSegment(
		Compound exp, Compound iseg, 
		Frame cframe, Environment env, Globals globals
	) {
		// Inits is bound to a segment of whatever arguments remain, which may be nil when there
		// are exactly two.
		cframe = cframe.addBinding( new Binding(SymbolRegistry.InitsSymbol, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}
/// <summary>
/// Three ifinternalfunction steps run in sequence on the value of InsideFunction, each one
/// branching on the value the previous step produced. The last step reaches either RecordTrueBranch
/// or the Index comparison in case 745.
/// </summary>
public Flowable ChainInternalFunctions(
		Environment env, Globals globals
	) {
		return 
		env.lookupVariable(
			SymbolRegistry.InsideFunctionSymbol).flatmap((InternalFunction)new 
		ifinternalfunction(742, 741, this, env, globals)).flatmap((InternalFunction)new 
		ifinternalfunction(744, 743, this, env, globals)).flatmap((InternalFunction)new 
		ifinternalfunction(746, 745, this, env, globals));
	}
/// <summary>
/// Index is reset to -1 before Data is rebuilt. The new front group is (TRUE NDims Decl).
/// </summary>
public Flowable RecordTrueBranch(
		Environment env, Globals globals
	) {
		env.setVariable(SymbolRegistry.IndexSymbol,
		JavaTypeNames.MinusOne).forceAllSolutions();
		return env.setVariable(SymbolRegistry.DataSymbol,
		env.lookupVariable(
			SymbolRegistry.SegmentSymbol).apply(
		env.lookupVariable(
			SymbolRegistry.SegmentSymbol).apply(
		((Sexp)(Globals.TRUE)).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.NDimsSymbol).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.DeclSymbol).cross((InternalFunction)Compound.consFunc,
			Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.DataSymbol).cross((InternalFunction)Compound.appendFunc,
			Compound.nil)), null, globals));
	}
/// <summary>
/// Index takes the current NDims, so a later declaration with the same NDims can match in case 745.
/// For example, with NDims=2 Data gains (FALSE 2 Decl) at the front and Index becomes 2.
/// </summary>
public Flowable RecordFalseBranch(
		Environment env, Globals globals
	) {
		env.setVariable(SymbolRegistry.IndexSymbol,
		env.lookupVariable(
			SymbolRegistry.NDimsSymbol)).forceAllSolutions();
		return env.setVariable(SymbolRegistry.DataSymbol,
		env.lookupVariable(
			SymbolRegistry.SegmentSymbol).apply(
		env.lookupVariable(
			SymbolRegistry.SegmentSymbol).apply(
		((Sexp)(Globals.FALSE)).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.NDimsSymbol).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.DeclSymbol).cross((InternalFunction)Compound.consFunc,
			Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(
			SymbolRegistry.DataSymbol).cross((InternalFunction)Compound.appendFunc,
			Compound.nil)), null, globals));
	}
	/// <summary>
	/// Label 0 finishes ResolveAndFlatten by binding Decl. Label 1 adjoins the frame at the head of
	/// arg to the closure's environment, stores it in InternalFunction.addjoinresult, and chains
	/// the branches with the Globals held in state.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg) {
		Flowable result = null;
		switch (label) {
		case 0:
			result = BindFrameExpression((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 1:
			InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
			result = ChainInternalFunctions(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		}
		return result;
	}
			/// <summary>
			/// Chooses which body apply runs: 0 for the top-level entry, 1 for InsertElem, and 2
			/// for the per-element mapper.
			/// </summary>
			int closureid=0;
                        public GoalClosure(int cid, Environment env, Globals globals):base(env) {
					  closureid = cid; }
			public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Flowable result = null;
				Flowable others = null;
				switch (closureid) {
				case 2:
		 					others = BindSingleOperand(args, env, globals); 
					 // A successful bind returns at once, so the fall-through handling below runs
					 // only when the argument shape did not match.
					 if (others!=KStream.theEmptyStream) return ContinueWithRest(env.adjoin((Frame)(object)others.getHead()), globals); 
				break;
				case 1:
					others = ProcessSingleGoal(args, env, globals); 
			// When exp is CallXOperatorSymbol the work is deferred through call label 1 rather
			// than done immediately. Otherwise the branches run on the first matching frame only.
			if (others !=KStream.theEmptyStream) 
		        if ((object)exp!=SymbolRegistry.CallXOperatorSymbol) 
			result = ChainInternalFunctions(env.adjoin((Frame)(object)others.getHead()), globals); else
		        return others.flatmap((InternalFunction)new GenericInternalFunction(this, 1, new Object[] { globals }));
				break;
				case 0:
		 					others = BindSingleArgument(args, env, globals); 
					 if (others!=KStream.theEmptyStream) return SolveQuery(env.adjoin((Frame)(object)others.getHead()), globals); 
				break;
				}
				// For a shape mismatch, a CallXOperatorSymbol caller gets the empty stream and any
				// other symbol is returned as the result. Anything else, including null, raises
				// UnknownErrorException.
				if (others==KStream.theEmptyStream) 
				if ((object)exp==SymbolRegistry.CallXOperatorSymbol) result = KStream.theEmptyStream;
				else if (exp is SymbolAtom) result = exp; 
				else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
return result;
			}
}


/// <summary>
/// initializeprimitives has an empty body, so calling it leaves env unchanged.
/// </summary>
public class PrimitiveBootstrap {
	public static void initializeprimitives(
		Environment env
	) {
	}
}
}
