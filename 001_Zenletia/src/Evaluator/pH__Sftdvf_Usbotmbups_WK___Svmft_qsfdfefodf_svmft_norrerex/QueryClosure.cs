/*
 * Four closures, picked by closureid, scan an argument list for items whose head is
 * LogicalOrSymbol, either bare or wrapped in a typed expression, and rebuild the list around each
 * such item. The ...All, ...AllFrom, ...Remaining, ...Expression and ...Tagged chain produces a
 * stream of frames. Each frame binds Slot1 to the prefix before the item, FunctionTwo to the
 * item's head, Slot3 to the item's remaining elements and Slot2 to everything after it. apply
 * adjoins a frame to the closure's env, and an Apply...Query method passes the rebuilt list to the
 * operator bound to LessThanSymbol, NotEqualSymbol, EqualSymbol or BitAndSymbol. Deferred steps
 * return through call, whose integer labels must match those given to GenericInternalFunction and
 * GenericPromise.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
	{
		using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// Only closureid is stored here; the environment given to the constructor goes to ClosureAtom
	/// and is read back as env by apply and call.
	/// </summary>
	public class QueryClosure : ClosureAtom
		{
		/// <summary>
		/// 0 selects the Prove family, 1 Find, 2 EvaluateQuery and 3 Solve; any other value makes
		/// apply match no case.
		/// </summary>
		private int closureid=0;

		public QueryClosure(int cid, Environment env, Globals globals): base(env)
			{
			closureid = cid;
			}

		/// <summary>
		/// With exp other than CallXOperatorSymbol, only the head frame of the scan is adjoined and
		/// rebuilt, giving one result. With CallXOperatorSymbol, every frame is mapped through a
		/// call continuation, so the result is a stream with one rebuilt form per match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)

		{
		Flowable ret = null;
		Flowable arg1 = null;
		switch(closureid) {

		// All four cases share this shape; the continuation labels 11, 8, 5 and 2 lead to the
		// matching Apply...Query inside call, and globals is the only state they carry.
		case 3: 
			arg1 = this.SolveAll(args, env, globals);
			if( arg1 != KStream.theEmptyStream ) {
				if( exp != OperatorSymbols.CallXOperatorSymbol) {
					// Only arg1's head frame is adjoined here; the rest of the stream is not read
					// on this path.
					ret = this.ApplyJoinQuery(env.adjoin((Frame) arg1.getHead()), globals); 
				} else {
					ret = arg1.flatmap(new GenericInternalFunction( (DelayedCallInterface) this, 11, new object[]{ globals}));
				}
			}
			break;
		case 2: 
			arg1 = this.EvaluateQuery(args, env, globals);
			if( arg1 != KStream.theEmptyStream ) {
				if( exp != OperatorSymbols.CallXOperatorSymbol) {
					ret = this.ApplyNegatedQuery(env.adjoin((Frame) arg1.getHead()), globals); 
				} else {
					ret = arg1.flatmap(new GenericInternalFunction( (DelayedCallInterface) this, 8, new object[]{ globals}));
				}
			}
			break;
		case 1: 
			arg1 = this.FindAll(args, env, globals);
			if( arg1 != KStream.theEmptyStream ) {
				if( exp != OperatorSymbols.CallXOperatorSymbol) {
					ret = this.ApplyFindQuery(env.adjoin((Frame) arg1.getHead()), globals); 
				} else {
					ret = arg1.flatmap(new GenericInternalFunction( (DelayedCallInterface) this, 5, new object[]{ globals}));
				}
			}
			break;
		case 0: 
			arg1 = this.ProveAll(args, env, globals);
			if( arg1 != KStream.theEmptyStream ) {
				if( exp != OperatorSymbols.CallXOperatorSymbol) {
					ret = this.ApplyProveQuery(env.adjoin((Frame) arg1.getHead()), globals); 
				} else {
					ret = arg1.flatmap(new GenericInternalFunction( (DelayedCallInterface) this, 2, new object[]{ globals}));
				}
			}
			break;
		}//switch

		// When nothing matched, CallX gets the empty stream back; otherwise a bare SymbolAtom exp
		// is returned unchanged and anything else throws, with "Out of the language" as the
		// message when exp is null. For a closureid outside 0..3, arg1 stays null, this block is
		// skipped and null is returned.
		if( arg1 == KStream.theEmptyStream) {
			if( exp == OperatorSymbols.CallXOperatorSymbol) {
				ret = KStream.theEmptyStream;
			} else {
				if (exp is SymbolAtom) {
				ret = exp;
				} else {
				throw new UnknownErrorException(exp == null ? "Out of the language": exp.ToString());
				}
			}
		}
		return ret; 
		}

		/// <summary>
		/// The scan starts at the head of exp with an empty frame, so the first Slot1 prefix is
		/// empty.
		/// </summary>
		public Flowable SolveAll(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		return this.SolveAllFrom(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Walks exp one position at a time. res is bound as Slot1 once and then widened by setEnd,
		/// so each failed position grows the prefix inside the same frame. Example: for (a b X c)
		/// where only X matches, a and b yield nothing, res grows to (a b), and the frames for X
		/// are returned with a promise covering (c). gframe is the frame from before Slot1 was
		/// added, so a resumed call builds a fresh SegmentAtom rather than sharing this mutated
		/// one.
		/// </summary>
		public Flowable SolveAllFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame gframe = cframe;
		Flowable resultvector = null;
		SegmentAtom res = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, res));
		while (exp != Compound.nil) {
		if((resultvector = this.SolveRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream) {

		// state holds the current exp, not its cdr; label 10 takes the cdr, so the retry begins
		// one position later and its results are interleaved with the present ones.
		return resultvector.interleave(new GenericPromise((DelayedCallInterface) this, 10, new object[]{ exp, iseg, gframe, env, globals}));
					}
			exp = exp.cdr; 
				res.setEnd(exp);
				}
		// exp is nil here, so this returns the empty stream.
		return this.SolveRemaining(exp, cframe, env, globals);

		}

		/// <summary>
		/// Each frame that matches exp.car goes to label 9 in call together with exp.cdr, where
		/// Slot2 is bound to the part of the list after the item.
		/// </summary>
		public Flowable SolveRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp != Compound.nil) {
			return this.SolveExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction( (DelayedCallInterface) this, 9, new object[]{ exp.cdr, env, globals}));
					}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Reached from call label 9 with a frame from SolveExpression; iseg is simply passed as
		/// exp.
		/// </summary>
		public Flowable SolveWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		return this.BindSegmentFrame(exp, exp, cframe, env, globals); 
		}

		/// <summary>
		/// Binds Slot2 to the segment from exp to the end of the list; the assignment expression
		/// yields the extended Frame, which is returned as the Flowable itself.
		/// </summary>
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		}

		/// <summary>
		/// The value returned by wfeCheckExpression replaces exp and is cast to Compound; a null
		/// result means the item yields no frames.
		/// </summary>
		public Flowable SolveExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( (exp = WfeHelper.wfeCheckExpression(exp)) != null) {
			return this.SolveTagged((Compound) exp, cframe, env, globals); 
					}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// A head equal to LogicalOrSymbol, or a typed expression whose inner expression equals it,
		/// is accepted and bound as FunctionTwo, wrapper included. The rest of the list then
		/// becomes Slot3. An empty list or any other head gives the empty stream.
		/// </summary>
		public Flowable SolveTagged(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
		if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol)) {
			if( !exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol)) {
				return KStream.theEmptyStream; }
		}		cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car)); 
		exp = exp.cdr;
		} else {
		return KStream.theEmptyStream; }

		return this.BindTailSegment(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Slot3 spans the item's elements after its head, through the end of the item.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));

		}

		/// <summary>
		/// Reads the four slot bindings from the adjoined env. Slot3 is combined with nil via
		/// appendFunc and passed to FunctionTwo's value. That result is made a one-element list
		/// with consFunc, passed to ParenSymbol's value, and consed in front of Slot2. Slot1 is
		/// joined ahead of all that via appendFunc, and the whole list goes to LessThanSymbol's
		/// value. Every apply gets null as its exp.
		/// </summary>
		public Flowable ApplyJoinQuery(Environment env, Globals globals) {
		return env.lookupVariable(OperatorSymbols.LessThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,
		env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil)
		,null,globals).cross(Compound.consFunc,Compound.nil)
		,null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))
		),null,globals);
		}

		/// <summary>
		/// The same scan as SolveAll, resuming through labels 7 and 6 and finishing in
		/// ApplyNegatedQuery.
		/// </summary>
		public Flowable EvaluateQuery(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		return this.EvaluateQueryFrom(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// The same walk as SolveAllFrom, including the shared mutable res; promise label 7
		/// restarts it at exp.cdr with the original iseg and gframe.
		/// </summary>
		public Flowable EvaluateQueryFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame gframe = cframe;
		Flowable resultvector = null;
		SegmentAtom res = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, res));
		while (exp != Compound.nil) {
		if((resultvector = this.EvaluateQueryRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream) {

		return resultvector.interleave(new GenericPromise((DelayedCallInterface) this, 7, new object[]{ exp, iseg, gframe, env, globals}));
					}
			exp = exp.cdr; 
				res.setEnd(exp);
				}
		return this.EvaluateQueryRemaining(exp, cframe, env, globals);

		}

		/// <summary>
		/// Frames for exp.car continue at call label 6, which binds Slot2 to exp.cdr onward.
		/// </summary>
		public Flowable EvaluateQueryRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp != Compound.nil) {
			return this.EvaluateQueryExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction( (DelayedCallInterface) this, 6, new object[]{ exp.cdr, env, globals}));
					}
			return KStream.theEmptyStream;

		}

		public Flowable EvaluateQueryWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		return this.BindQueryTail(exp, exp, cframe, env, globals); 
		}

		public Flowable BindQueryTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		}

		/// <summary>
		/// A null check result yields the empty stream; otherwise the result is treated as a
		/// Compound.
		/// </summary>
		public Flowable EvaluateQueryExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( (exp = WfeHelper.wfeCheckExpression(exp)) != null) {
			return this.EvaluateQueryTagged((Compound) exp, cframe, env, globals); 
					}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// This uses the same head test and bindings as SolveTagged: FunctionTwo is the accepted
		/// head and Slot3 is the rest.
		/// </summary>
		public Flowable EvaluateQueryTagged(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
		if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol)) {
			if( !exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol)) {
				return KStream.theEmptyStream; }
		}		cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car)); 
		exp = exp.cdr;
		} else {
		return KStream.theEmptyStream; }

		return this.BindQueryRemainder(exp, exp, cframe, env, globals);

		}

		public Flowable BindQueryRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));

		}

		/// <summary>
		/// Builds the same list as ApplyJoinQuery but applies NotEqualSymbol's value to it.
		/// </summary>
		public Flowable ApplyNegatedQuery(Environment env, Globals globals) {
		return env.lookupVariable(OperatorSymbols.NotEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,
		env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil)
		,null,globals).cross(Compound.consFunc,Compound.nil)
		,null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))
		),null,globals);
		}

		/// <summary>
		/// The Find family works like the Solve scan, using promise label 4, frame label 3 and
		/// apply label 5.
		/// </summary>
		public Flowable FindAll(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		return this.FindAllFrom(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Each failed position widens res in place; label 4 resumes at exp.cdr from gframe with a
		/// new segment.
		/// </summary>
		public Flowable FindAllFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame gframe = cframe;
		Flowable resultvector = null;
		SegmentAtom res = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, res));
		while (exp != Compound.nil) {
		if((resultvector = this.FindRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream) {

		return resultvector.interleave(new GenericPromise((DelayedCallInterface) this, 4, new object[]{ exp, iseg, gframe, env, globals}));
					}
			exp = exp.cdr; 
				res.setEnd(exp);
				}
		return this.FindRemaining(exp, cframe, env, globals);

		}

		/// <summary>
		/// Frames go to label 3 with exp.cdr so that Slot2 can be bound.
		/// </summary>
		public Flowable FindRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp != Compound.nil) {
			return this.FindExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction( (DelayedCallInterface) this, 3, new object[]{ exp.cdr, env, globals}));
					}
			return KStream.theEmptyStream;

		}

		public Flowable FindWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		return this.BindFindTail(exp, exp, cframe, env, globals); 
		}

		public Flowable BindFindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		}

		public Flowable FindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( (exp = WfeHelper.wfeCheckExpression(exp)) != null) {
			return this.FindTagged((Compound) exp, cframe, env, globals); 
					}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// The same head test as SolveTagged: LogicalOrSymbol, bare or typed, else the empty
		/// stream.
		/// </summary>
		public Flowable FindTagged(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
		if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol)) {
			if( !exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol)) {
				return KStream.theEmptyStream; }
		}		cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car)); 
		exp = exp.cdr;
		} else {
		return KStream.theEmptyStream; }

		return this.BindFindRemainder(exp, exp, cframe, env, globals);

		}

		public Flowable BindFindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));

		}

		/// <summary>
		/// The same rebuilt list, this time applied to EqualSymbol's value.
		/// </summary>
		public Flowable ApplyFindQuery(Environment env, Globals globals) {
		return env.lookupVariable(OperatorSymbols.EqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,
		env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil)
		,null,globals).cross(Compound.consFunc,Compound.nil)
		,null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))
		),null,globals);
		}

		/// <summary>
		/// The Prove family uses promise label 1, frame label 0 and apply label 2.
		/// </summary>
		public Flowable ProveAll(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		return this.ProveAllFrom(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// The same walk as SolveAllFrom; label 1 retries from the next position with the original
		/// iseg and gframe.
		/// </summary>
		public Flowable ProveAllFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame gframe = cframe;
		Flowable resultvector = null;
		SegmentAtom res = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, res));
		while (exp != Compound.nil) {
		if((resultvector = this.ProveRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream) {

		return resultvector.interleave(new GenericPromise((DelayedCallInterface) this, 1, new object[]{ exp, iseg, gframe, env, globals}));
					}
			exp = exp.cdr; 
				res.setEnd(exp);
				}
		return this.ProveRemaining(exp, cframe, env, globals);

		}

		public Flowable ProveRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp != Compound.nil) {
			return this.ProveExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction( (DelayedCallInterface) this, 0, new object[]{ exp.cdr, env, globals}));
					}
			return KStream.theEmptyStream;

		}

		public Flowable ProveWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		return this.BindProveTail(exp, exp, cframe, env, globals); 
		}

		public Flowable BindProveTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));

		}

		public Flowable ProveExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( (exp = WfeHelper.wfeCheckExpression(exp)) != null) {
			return this.ProveTagged((Compound) exp, cframe, env, globals); 
					}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// The same head test as SolveTagged; the accepted head becomes FunctionTwo and its
		/// remaining elements become Slot3.
		/// </summary>
		public Flowable ProveTagged(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
		if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol)) {
			if( !exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol)) {
				return KStream.theEmptyStream; }
		}		cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car)); 
		exp = exp.cdr;
		} else {
		return KStream.theEmptyStream; }

		return this.BindProveRemainder(exp, exp, cframe, env, globals);

		}

		public Flowable BindProveRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));

		}

		/// <summary>
		/// The same rebuilt list, applied to BitAndSymbol's value.
		/// </summary>
		public Flowable ApplyProveQuery(Environment env, Globals globals) {
		return env.lookupVariable(OperatorSymbols.BitAndSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,
		env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil)
		,null,globals).cross(Compound.consFunc,Compound.nil)
		,null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))
		),null,globals);
		}

		/// <summary>
		/// Labels come in threes per family: 0-2 Prove, 3-5 Find, 6-8 EvaluateQuery and 9-11 Solve.
		/// The first of each three receives a matched frame as arg, with state [rest, env,
		/// globals]. The second resumes a scan, with state [exp, iseg, gframe, env, globals]. The
		/// third adjoins the head frame of arg to this closure's env for the CallX path. An unknown
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
		Flowable ret = null;
		switch(label) {
		case 0:
			ret = this.ProveWithFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 1:
			ret = this.ProveAllFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 2:
			// The adjoined environment is stored in the static InternalFunction.addjoinresult
			// before it is used, so each CallX frame overwrites that shared field.
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			ret = this.ApplyProveQuery(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 3:
			ret = this.FindWithFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 4:
			ret = this.FindAllFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 5:
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			ret = this.ApplyFindQuery(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 6:
			ret = this.EvaluateQueryWithFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 7:
			ret = this.EvaluateQueryFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 8:
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			ret = this.ApplyNegatedQuery(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 9:
			ret = this.SolveWithFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 10:
			ret = this.SolveAllFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 11:
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			ret = this.ApplyJoinQuery(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		}//switch
		return ret;
		}
	}

}
