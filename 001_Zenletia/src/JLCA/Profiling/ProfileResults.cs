using Zenletia.Evaluator;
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

namespace Zenletia.JLCA.Profiling
{
	/// <summary>
	/// The texts of the results' lines (written for this project, no evidence of their wording).
	/// </summary>
	public class ProfilerConstants
	{
		public static StringAtom NameEnd = new StringAtom(": ");
		public static StringAtom CallsEnd = new StringAtom(" calls, ");
		public static StringAtom LineEnd = new StringAtom("\n");
	}

	/// <summary>
	/// The profiler's results, which no file of the first commit holds: write-results (ProfileRunAtom)
	/// writes (format "~A" (z1343 (m316))), and the numbers the bodies of m316 (317-325) and z1343
	/// (1344-1387) would use are in no file. Written from what the module's closures show:
	/// start-block and finish-block leave in m144 one (%profile-block NAME [calls d h m s]) per block
	/// (RuleClosure 4 and RuleClosure2 2, the record parsed by m164 from the clock's "d:h:m:s" text,
	/// days counted from 0), and TotalTime (RuleClosure 0) gives the total's line,
	/// "Total time: N ms\n". Id 0 is m316, the results: the total's line in front of the table's
	/// entries, a segment built as RuleClosure 4 puts a new entry in front of m144. Id 1 is z1343,
	/// their text: the total's line, then one line per entry in the table's order (the newest block
	/// first), joined with string-append. Id 2 is one entry's line, mapped over the entries with
	/// map-segment as RuleClosure 2 maps RuleClosure 3: "NAME: C calls, D:H:M:S\n", the name's text
	/// by NameText (RuleClosure2 3, the module's closure beside m316 that turns a value into its
	/// text), each number by number->string in radix 10 as TotalTime writes its number, and the time's
	/// fields joined by m172, the separator m164 splits the clock's text by.
	/// </summary>
	public class ProfileResultsClosure : ClosureAtom
	{
		private int closureid = 0;

		public ProfileResultsClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// The total's text in front of the entries of m144.
		/// </summary>
		public Flowable BuildResults(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.m140).apply(env.lookupVariable(ProfilerSymbols.TotalTime).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(RuleSymbols.m144).cross(((InternalFunction)Compound.appendFunc), ((Flowable)Compound.nil))), ((Flowable)null), globals);
		}

		/// <summary>
		/// Matches exactly one argument and binds it to Results.
		/// </summary>
		public Flowable BindResults(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (((object)exp != (object)Compound.nil) && ((object)exp.cdr == (object)Compound.nil))
				return frame.addBinding(new Binding(ProfilerSymbols.Results, ((Flowable)exp.car)));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first item of Results (the total's line) followed by the lines that id 2 makes of the
		/// rest, all joined by string-append.
		/// </summary>
		public Flowable BuildText(Environment env, Globals globals)
		{
			Flowable results = env.lookupVariable(ProfilerSymbols.Results);
			return env.lookupVariable(RuleSymbols.m156).apply(env.lookupVariable(RuleSymbols.z1263).apply(results.cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(RuleSymbols.m210).apply(((Sexp)new ProfileResultsClosure(2, env, globals)).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(RuleSymbols.m300).apply(results.cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), ((Flowable)null), globals).cross(((InternalFunction)Compound.appendFunc), ((Flowable)Compound.nil))), ((Flowable)null), globals);
		}

		/// <summary>
		/// Matches one argument of the shape (%profile-block NAME [calls d h m s]) and binds its
		/// parts, in order, to BlockName, Calls, Days, Hours, Minutes and Seconds.
		/// </summary>
		public Flowable BindEntry(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil))
				return KStream.theEmptyStream;
			Sexp entry = WfeHelper.wfeFunctorCheckExpression(exp.car, ((Sexp)RuleSymbols.z1239));
			if (entry == null || ((Compound)entry).cdr.Length() != 2 || !(((Compound)entry).cdr.cdr.car is SegmentAtom))
				return KStream.theEmptyStream;
			Compound record = ((SegmentAtom)((Compound)entry).cdr.cdr.car).segmentValue();
			if (record.Length() != 5)
				return KStream.theEmptyStream;
			frame = frame.addBinding(new Binding(ProfilerSymbols.BlockName, ((Flowable)((Compound)entry).cdr.car)));
			frame = frame.addBinding(new Binding(ProfilerSymbols.Calls, ((Flowable)record.car)));
			record = record.cdr;
			frame = frame.addBinding(new Binding(ProfilerSymbols.Days, ((Flowable)record.car)));
			record = record.cdr;
			frame = frame.addBinding(new Binding(ProfilerSymbols.Hours, ((Flowable)record.car)));
			record = record.cdr;
			frame = frame.addBinding(new Binding(ProfilerSymbols.Minutes, ((Flowable)record.car)));
			record = record.cdr;
			frame = frame.addBinding(new Binding(ProfilerSymbols.Seconds, ((Flowable)record.car)));
			return frame;
		}

		/// <summary>
		/// (string-append (NameText BlockName) ": " (number->string Calls 10) " calls, "
		/// (number->string Days 10) #\: ... (number->string Seconds 10) "\n").
		/// </summary>
		public Flowable BuildEntryLine(Environment env, Globals globals)
		{
			Flowable line = ((Flowable)Compound.nil);
			line = ((Sexp)ProfilerConstants.LineEnd).cross(((InternalFunction)Compound.consFunc), line);
			line = this.NumberText(ProfilerSymbols.Seconds, env, globals).cross(((InternalFunction)Compound.consFunc), line);
			line = ((Sexp)TranslationConstants.m172).cross(((InternalFunction)Compound.consFunc), line);
			line = this.NumberText(ProfilerSymbols.Minutes, env, globals).cross(((InternalFunction)Compound.consFunc), line);
			line = ((Sexp)TranslationConstants.m172).cross(((InternalFunction)Compound.consFunc), line);
			line = this.NumberText(ProfilerSymbols.Hours, env, globals).cross(((InternalFunction)Compound.consFunc), line);
			line = ((Sexp)TranslationConstants.m172).cross(((InternalFunction)Compound.consFunc), line);
			line = this.NumberText(ProfilerSymbols.Days, env, globals).cross(((InternalFunction)Compound.consFunc), line);
			line = ((Sexp)ProfilerConstants.CallsEnd).cross(((InternalFunction)Compound.consFunc), line);
			line = this.NumberText(ProfilerSymbols.Calls, env, globals).cross(((InternalFunction)Compound.consFunc), line);
			line = ((Sexp)ProfilerConstants.NameEnd).cross(((InternalFunction)Compound.consFunc), line);
			line = env.lookupVariable(ProfilerSymbols.NameText).apply(env.lookupVariable(ProfilerSymbols.BlockName).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), line);
			return env.lookupVariable(RuleSymbols.m156).apply(line, ((Flowable)null), globals);
		}

		/// <summary>
		/// (number->string NAME 10), as TotalTime writes its number.
		/// </summary>
		public Flowable NumberText(SymbolAtom name, Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.z1159).apply(env.lookupVariable(name).cross(((InternalFunction)Compound.consFunc), ((Sexp)TranslationConstants.z1161).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), ((Flowable)null), globals);
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _tmp_0_ = null;
			Flowable _tmp_1_ = null;
			// Id 0 takes no arguments, ids 1 and 2 one each.
			switch (closureid)
			{
			case 2:
				_tmp_1_ = this.BindEntry(args, env, globals);
				if ((object)_tmp_1_ != (object)KStream.theEmptyStream)
					_tmp_0_ = this.BuildEntryLine(env.adjoin((Frame)_tmp_1_.getHead()), globals);
				break;
			case 1:
				_tmp_1_ = this.BindResults(args, env, globals);
				if ((object)_tmp_1_ != (object)KStream.theEmptyStream)
					_tmp_0_ = this.BuildText(env.adjoin((Frame)_tmp_1_.getHead()), globals);
				break;
			case 0:
				if ((object)args == (object)Compound.nil)
				{
					_tmp_1_ = PairFrame.nil;
					_tmp_0_ = this.BuildResults(env.adjoin((Frame)_tmp_1_.getHead()), globals);
				}
				else
					_tmp_1_ = KStream.theEmptyStream;
				break;
			}
			// No clause matched: the sentinel m326 yields an empty stream, any other symbol is
			// returned as is, and anything else raises an error naming the expression.
			if ((object)_tmp_1_ == (object)KStream.theEmptyStream)
			{
				if ((object)exp == (object)RuleSymbols.m326)
					_tmp_0_ = KStream.theEmptyStream;
				else
				if (exp is SymbolAtom)
					_tmp_0_ = exp;
				else
					throw new UnknownErrorException((((object)exp == null) ?  "Out of the language" : ((object)exp).ToString()));
			}
			return _tmp_0_;
		}
	}
}
