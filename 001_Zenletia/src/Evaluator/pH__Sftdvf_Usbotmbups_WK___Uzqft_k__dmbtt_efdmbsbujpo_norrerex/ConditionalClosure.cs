/*
 * Evaluates one numbered branch of a rule body: ifmethod maps an integer label to an expression
 * built from values looked up in the passed Environment and returns it as a Flowable. Most labels
 * do one of three things: return Globals.TRUE or Globals.FALSE, read one variable, or call a
 * function value fetched from env on an argument list built with cross. Larger branches chain
 * flatmap through ifinternalfunction and GenericInternalFunction objects that capture this object,
 * env and globals. Each ifinternalfunction is given two more labels of this same switch. Env is
 * the shared state: labels 248 and 142 store a new ConstructorCall value, and labels 262, 244 and
 * 192 read that variable back.
 */
namespace Zenletia.Evaluator
{
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SymbolCatalog;
	using Keywords = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.Keywords;
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
    
	public partial class ConditionalClosure : ClosureAtom
	{
		/// <summary>
		/// The switch has no default case, so a label outside the listed set leaves result null,
		/// and null is returned. Every variable and function value the branches use is looked up in
		/// env. Globals is passed on to each apply call and to each helper object created here.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			// Stays null unless a case assigns it, which is what an unmatched label returns.
			Flowable result = null;
			// Each GenericInternalFunction gets its own new two-element array of env and globals
			// through this variable.
			object[] paramsRenamed;
			// Labels are handed to ifinternalfunction in pairs: an even label and the odd label
			// just below it, for example (252, 251). Many of these pairs are a FALSE case with a
			// TRUE case, or a builder case with a fallback case.
			switch (label)
			{
				// Label 261 passes the whole evaluation to SolveRules with the same env and
				// globals.
				case 261:  result = SolveRules(env, globals);  break;
				// Label 262 calls PercentMethod on a list. Its head is RenameIfNeeded applied to
				// (MethodName ConstructorName StringAppend(CurrentClassName m7694 MethodName)
				// m7970). Args and Block follow. NewMods, ConstructorCall and EmbeddedComments are
				// then joined with appendFunc rather than consFunc. The ConstructorCall read here
				// is whatever env holds at that moment, such as a value stored by label 248 or
				// 142.
				case 262:  result = env.lookupVariable(SymbolCatalog.PercentMethodSymbol).apply(env.lookupVariable(SymbolCatalog.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolCatalog.MethodNameSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.ConstructorNameSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross((InternalFunction)Compound.consFunc, ((Sexp)Keywords.m7694).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.MethodNameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Keywords.m7970).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)))), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.ArgsSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.BlockSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.NewModsSymbol).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.ConstructorCallSymbol).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.EmbeddedCommentsSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)))))), null, globals);  break;
				// Label 259 yields Globals.FALSE without looking anything up.
				case 259:  result = Globals.FALSE;  break;
				// Label 260 applies LessOrEqual to two values: the SegmentLength of
				// InnerClassStack and Keywords.m7988. Label 178 builds exactly the same test.
				case 260:  result = env.lookupVariable(SymbolCatalog.LessOrEqualSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentLengthSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Keywords.m7988).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);  break;
				// Label 257 applies Segment to an empty argument list. Labels 212, 163 and 162 use
				// the same form.
				case 257:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Compound)Compound.nil, null, globals);  break;
				// Label 258 builds a Segment holding one PercentCall. Its head is PercentId of
				// Keywords.z17973. Its remaining arguments are appended from
				// IsEmptySegment(Params) flatmapped through pair 250/249, so they come from either
				// a fresh PercentParam segment or Params itself. Labels 211 and 161 repeat this
				// with pairs 210/209 and 160/159.
				case 258:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.z17973).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ParamsSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(250, 249, (Ifable)this, env, globals)).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				case 255:  result = Globals.FALSE;  break;
				// Label 256 tests InstanceBlocks with IsEmptySegment and passes the result to pair
				// 252/251. Those two labels answer FALSE and TRUE respectively, so this branch
				// yields a boolean derived from that emptiness test.
				case 256:  result = env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.InstanceBlocksSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(252, 251, (Ifable)this, env, globals));  break;
				// Labels 253 and 254 are constant TRUE and FALSE with no lookups.
				case 253:  result = Globals.TRUE;  break;
				case 254:  result = Globals.FALSE;  break;
				// 251 and 252 are the TRUE/FALSE pair used by label 256.
				case 251:  result = Globals.TRUE;  break;
				case 252:  result = Globals.FALSE;  break;
				// 249 returns the Params variable unchanged; it is the alternative to 250 inside
				// label 258.
				case 249:  result = env.lookupVariable(SymbolCatalog.ParamsSymbol);  break;
				// 250 calls PercentParam with no arguments and wraps the result in a one-element
				// Segment.
				case 250:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				case 247:  result = Globals.TRUE;  break;
				// Label 248 has a side effect. It takes the IsJspClass value, flatmaps it through
				// pair 246/245, and stores the result in env under ConstructorCall; it returns
				// what setVariable returns. Labels 262, 244 and 192 read ConstructorCall, so
				// running 248 on the same env before them changes what they build. Label 142
				// performs the same store with pair 140/139.
				case 248:  result = env.setVariable(SymbolCatalog.ConstructorCallSymbol, env.lookupVariable(SymbolCatalog.IsJspClassSymbol).flatmap((InternalFunction)new ifinternalfunction(246, 245, (Ifable)this, env, globals)));  break;
				// 245, the second label of the pair used by 248, passes evaluation to ApplyRule
				// with this env and globals.
				case 245:  result = ApplyRule(env, globals);  break;
				// 246 builds a Segment with one PercentCall of PercentId(Keywords.z17953) and a
				// single PercentParam() argument. Label 140 is the same form.
				case 246:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.z17953).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				// Label 243 starts from EnclosureInConstructor and runs it through six flatmap
				// stages in a fixed order: pairs 186/185 and 188/187, GenericInternalFunction
				// index 12, pair 190/189, index 13, and finally pair 192/191. Each stage receives
				// the previous stage's output, so reordering them changes which value each test
				// sees. The last pair holds 191, which returns S, and 192, which builds the large
				// PercentMethod segment.
				case 243:  result = env.lookupVariable(SymbolCatalog.EnclosureInConstructorSymbol).flatmap((InternalFunction)new ifinternalfunction(186, 185, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(188, 187, (Ifable)this, env, globals)).flatmap((InternalFunction)new GenericInternalFunction(this, 12, paramsRenamed = new object[]{ env, globals })).flatmap((InternalFunction)new ifinternalfunction(190, 189, (Ifable)this, env, globals)).flatmap((InternalFunction)new GenericInternalFunction(this, 13, paramsRenamed = new object[]{ env, globals })).flatmap((InternalFunction)new ifinternalfunction(192, 191, (Ifable)this, env, globals));  break;
				// Label 244 builds a Segment around PercentMethod, and S is appended after the
				// PercentMethod. The PercentMethod list starts with a Segment of RenameIfNeeded
				// over a name list. It then appends PercentArgs of ConstructorParams, a PercentSeq
				// of the instance-block call, and an Arrow over (DollarPublic Method) with
				// ConstructorCall appended. The names come from IsEmptySegment(Ppname) flatmapped
				// through index 15 and pair 200/199, and through index 17 and pair 208/207 for the
				// StringAppend part. It matches 192 except that 192 adds an
				// IsAppletClass-dependent element to the PercentSeq.
				case 244:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentMethodSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 15, paramsRenamed = new object[]{ env, globals })).flatmap((InternalFunction)new ifinternalfunction(200, 199, (Ifable)this, env, globals)).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.ConstructorNameSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross((InternalFunction)Compound.consFunc, ((Sexp)Keywords.m7694).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 17, paramsRenamed = new object[]{ env, globals })).flatmap((InternalFunction)new ifinternalfunction(208, 207, (Ifable)this, env, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Keywords.m7970).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(env.lookupVariable(SymbolCatalog.ConstructorParamsSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.InstanceBlocksSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(212, 211, (Ifable)this, env, globals)).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.DollarPublicSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)SymbolCatalog.MethodSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.ConstructorCallSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))))), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.SSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)), null, globals);  break;
				// Label 241 yields Globals.FALSE.
				case 241:  result = Globals.FALSE;  break;
				// Label 242 feeds IsStaticClass through pair 230/229, then through pair 232/231.
				// Labels 229 and 230 are TRUE and FALSE. Label 231 is FALSE, while 232 continues
				// into the IsJspClass test.
				case 242:  result = env.lookupVariable(SymbolCatalog.IsStaticClassSymbol).flatmap((InternalFunction)new ifinternalfunction(230, 229, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(232, 231, (Ifable)this, env, globals));  break;
				case 239:  result = Globals.FALSE;  break;
				// Label 240 takes SegmentRest of InnerClassStack, asks IsEmptySegment of it, and
				// passes that to pair 236/235, which answer FALSE and TRUE.
				case 240:  result = env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(236, 235, (Ifable)this, env, globals));  break;
				// Labels 237 and 238 are constant TRUE and FALSE.
				case 237:  result = Globals.TRUE;  break;
				case 238:  result = Globals.FALSE;  break;
				case 235:  result = Globals.TRUE;  break;
				case 236:  result = Globals.FALSE;  break;
				case 233:  result = Globals.TRUE;  break;
				case 234:  result = Globals.FALSE;  break;
				case 231:  result = Globals.FALSE;  break;
				// 232 continues the chain from 242: IsJspClass goes through pair 226/225, then
				// GenericInternalFunction 23, then pair 228/227. Label 227 is FALSE, and 228 moves
				// on to the IsLocalClass test.
				case 232:  result = env.lookupVariable(SymbolCatalog.IsJspClassSymbol).flatmap((InternalFunction)new ifinternalfunction(226, 225, (Ifable)this, env, globals)).flatmap((InternalFunction)new GenericInternalFunction(this, 23, paramsRenamed = new object[]{ env, globals })).flatmap((InternalFunction)new ifinternalfunction(228, 227, (Ifable)this, env, globals));  break;
				case 229:  result = Globals.TRUE;  break;
				case 230:  result = Globals.FALSE;  break;
				case 227:  result = Globals.FALSE;  break;
				// 228 feeds IsLocalClass through GenericInternalFunction 21 and pair 224/223.
				// Label 223 is FALSE, and 224 goes on to the IsAppletClass check.
				case 228:  result = env.lookupVariable(SymbolCatalog.IsLocalClassSymbol).flatmap((InternalFunction)new GenericInternalFunction(this, 21, paramsRenamed = new object[]{ env, globals })).flatmap((InternalFunction)new ifinternalfunction(224, 223, (Ifable)this, env, globals));  break;
				case 225:  result = Globals.TRUE;  break;
				case 226:  result = Globals.FALSE;  break;
				case 223:  result = Globals.FALSE;  break;
				// 224 builds a one-element Compound headed by IsAppletClassSymbol and passes it,
				// with CurrentClass, to MUtils.theexecuting. The result runs through pair 216/215
				// and then 218/217. Label 217 is FALSE, and 218 ends the chain with an
				// InstanceBlocks emptiness test.
				case 224:  result = MUtils.theexecuting(new Compound(SymbolCatalog.IsAppletClassSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolCatalog.CurrentClassSymbol)).flatmap((InternalFunction)new ifinternalfunction(216, 215, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(218, 217, (Ifable)this, env, globals));  break;
				case 221:  result = Globals.TRUE;  break;
				case 222:  result = Globals.FALSE;  break;
				case 219:  result = Globals.TRUE;  break;
				case 220:  result = Globals.FALSE;  break;
				case 217:  result = Globals.FALSE;  break;
				// 218 is the last test in the chain begun at 242: IsEmptySegment(InstanceBlocks)
				// goes through pair 214/213, whose labels are FALSE and TRUE.
				case 218:  result = env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.InstanceBlocksSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(214, 213, (Ifable)this, env, globals));  break;
				case 215:  result = Globals.TRUE;  break;
				case 216:  result = Globals.FALSE;  break;
				case 213:  result = Globals.TRUE;  break;
				case 214:  result = Globals.FALSE;  break;
				// 211 is one branch of 244's instance-block test. It emits a PercentCall of
				// PercentId(z17973) whose arguments come from pair 210/209.
				case 211:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.z17973).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ParamsSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(210, 209, (Ifable)this, env, globals)).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				// 212 is the other branch of 244's instance-block test and yields an empty
				// Segment, so no call is added there.
				case 212:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Compound)Compound.nil, null, globals);  break;
				// 209 and 210 repeat 249 and 250 for the call built in 211.
				case 209:  result = env.lookupVariable(SymbolCatalog.ParamsSymbol);  break;
				case 210:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				// 207 and 208 supply the name for the StringAppend in 244: 207 gives the first
				// element of Ppname, and 208 gives the Name variable.
				case 207:  result = env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				case 208:  result = env.lookupVariable(SymbolCatalog.NameSymbol);  break;
				case 205:  result = Globals.FALSE;  break;
				// 206 asks IsString of Ppname's first element and maps the answer through pair
				// 202/201, FALSE and TRUE. Labels 198, 156 and 148 repeat the same test with their
				// own pairs.
				case 206:  result = env.lookupVariable(SymbolCatalog.IsStringSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(202, 201, (Ifable)this, env, globals));  break;
				case 203:  result = Globals.TRUE;  break;
				case 204:  result = Globals.FALSE;  break;
				case 201:  result = Globals.TRUE;  break;
				case 202:  result = Globals.FALSE;  break;
				// 199 and 200 are the same two name sources as 207 and 208, here feeding the
				// RenameIfNeeded list in 244.
				case 199:  result = env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				case 200:  result = env.lookupVariable(SymbolCatalog.NameSymbol);  break;
				case 197:  result = Globals.FALSE;  break;
				case 198:  result = env.lookupVariable(SymbolCatalog.IsStringSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(194, 193, (Ifable)this, env, globals));  break;
				case 195:  result = Globals.TRUE;  break;
				case 196:  result = Globals.FALSE;  break;
				case 193:  result = Globals.TRUE;  break;
				case 194:  result = Globals.FALSE;  break;
				// 191 is the fallback of the last stage of 243 and returns S unchanged.
				case 191:  result = env.lookupVariable(SymbolCatalog.SSymbol);  break;
				// 192 is built like 244. It uses GenericInternalFunction 2 with pair 150/149 and
				// index 4 with pair 158/157 for the names, and pair 162/161 for instance blocks.
				// It adds one more element to the PercentSeq: the result of MUtils.theexecuting on
				// CurrentClass for IsAppletClass, flatmapped through pair 164/163. So either 164's
				// PercentCall or 163's empty Segment follows the instance-block part.
				case 192:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentMethodSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 2, paramsRenamed = new object[]{ env, globals })).flatmap((InternalFunction)new ifinternalfunction(150, 149, (Ifable)this, env, globals)).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.ConstructorNameSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross((InternalFunction)Compound.consFunc, ((Sexp)Keywords.m7694).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 4, paramsRenamed = new object[]{ env, globals })).flatmap((InternalFunction)new ifinternalfunction(158, 157, (Ifable)this, env, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Keywords.m7970).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(env.lookupVariable(SymbolCatalog.ConstructorParamsSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.InstanceBlocksSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(162, 161, (Ifable)this, env, globals)).cross((InternalFunction)Compound.appendFunc, MUtils.theexecuting(new Compound(SymbolCatalog.IsAppletClassSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolCatalog.CurrentClassSymbol)).flatmap((InternalFunction)new ifinternalfunction(164, 163, (Ifable)this, env, globals)).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.DollarPublicSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)SymbolCatalog.MethodSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.ConstructorCallSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))))), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.SSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)), null, globals);  break;
				case 189:  result = Globals.FALSE;  break;
				// 190 feeds IsStaticClass through GenericInternalFunction 10 and pair 180/179.
				// Label 179 is FALSE, and 180 continues with IsLocalClass.
				case 190:  result = env.lookupVariable(SymbolCatalog.IsStaticClassSymbol).flatmap((InternalFunction)new GenericInternalFunction(this, 10, paramsRenamed = new object[]{ env, globals })).flatmap((InternalFunction)new ifinternalfunction(180, 179, (Ifable)this, env, globals));  break;
				case 187:  result = Globals.FALSE;  break;
				// 188 tests whether SegmentRest of InnerClassStack is empty and maps the answer
				// through pair 184/183, FALSE and TRUE. It is the second stage of 243.
				case 188:  result = env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(184, 183, (Ifable)this, env, globals));  break;
				case 185:  result = Globals.TRUE;  break;
				case 186:  result = Globals.FALSE;  break;
				case 183:  result = Globals.TRUE;  break;
				case 184:  result = Globals.FALSE;  break;
				case 181:  result = Globals.TRUE;  break;
				case 182:  result = Globals.FALSE;  break;
				case 179:  result = Globals.FALSE;  break;
				// 180 runs IsLocalClass through GenericInternalFunction 8 and pair 176/175. Label
				// 175 is FALSE.
				case 180:  result = env.lookupVariable(SymbolCatalog.IsLocalClassSymbol).flatmap((InternalFunction)new GenericInternalFunction(this, 8, paramsRenamed = new object[]{ env, globals })).flatmap((InternalFunction)new ifinternalfunction(176, 175, (Ifable)this, env, globals));  break;
				case 177:  result = Globals.FALSE;  break;
				// 178 repeats the LessOrEqual length test of 260.
				case 178:  result = env.lookupVariable(SymbolCatalog.LessOrEqualSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentLengthSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Keywords.m7988).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);  break;
				case 175:  result = Globals.FALSE;  break;
				// 176 repeats the IsAppletClass check of 224, using pairs 168/167 and 170/169.
				// Label 169 is FALSE, and 170 tests InstanceBlocks through pair 166/165.
				case 176:  result = MUtils.theexecuting(new Compound(SymbolCatalog.IsAppletClassSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolCatalog.CurrentClassSymbol)).flatmap((InternalFunction)new ifinternalfunction(168, 167, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(170, 169, (Ifable)this, env, globals));  break;
				case 173:  result = Globals.TRUE;  break;
				case 174:  result = Globals.FALSE;  break;
				case 171:  result = Globals.TRUE;  break;
				case 172:  result = Globals.FALSE;  break;
				case 169:  result = Globals.FALSE;  break;
				case 170:  result = env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.InstanceBlocksSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(166, 165, (Ifable)this, env, globals));  break;
				case 167:  result = Globals.TRUE;  break;
				case 168:  result = Globals.FALSE;  break;
				case 165:  result = Globals.TRUE;  break;
				case 166:  result = Globals.FALSE;  break;
				// 163 is the empty-Segment branch that stands opposite 164 in label 192.
				case 163:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Compound)Compound.nil, null, globals);  break;
				// 164 builds a Segment with one PercentCall. Its id is PercentId of RenameIfNeeded
				// applied to (m7974 MethodName StringAppend(CurrentClassName m7976) m7970). Its
				// single argument is PercentParam().
				case 164:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(env.lookupVariable(SymbolCatalog.RenameIfNeededSymbol).apply(((Sexp)Keywords.m7974).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.MethodNameSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross((InternalFunction)Compound.consFunc, ((Sexp)Keywords.m7976).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Keywords.m7970).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				// 161 matches 211 and 258: a PercentCall of PercentId(z17973) whose arguments come
				// from pair 160/159. 162 is its empty-Segment alternative.
				case 161:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.z17973).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ParamsSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(160, 159, (Ifable)this, env, globals)).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				case 162:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Compound)Compound.nil, null, globals);  break;
				// 159 and 160 repeat 249 and 250 for the call built in 161.
				case 159:  result = env.lookupVariable(SymbolCatalog.ParamsSymbol);  break;
				case 160:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				// 157 and 158 give the StringAppend name for 192: Ppname's first element or Name.
				// 149 and 150 do the same for its RenameIfNeeded list.
				case 157:  result = env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				case 158:  result = env.lookupVariable(SymbolCatalog.NameSymbol);  break;
				case 155:  result = Globals.FALSE;  break;
				case 156:  result = env.lookupVariable(SymbolCatalog.IsStringSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(152, 151, (Ifable)this, env, globals));  break;
				case 153:  result = Globals.TRUE;  break;
				case 154:  result = Globals.FALSE;  break;
				case 151:  result = Globals.TRUE;  break;
				case 152:  result = Globals.FALSE;  break;
				case 149:  result = env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				case 150:  result = env.lookupVariable(SymbolCatalog.NameSymbol);  break;
				case 147:  result = Globals.FALSE;  break;
				// 141 is a constant TRUE.
				case 148:  result = env.lookupVariable(SymbolCatalog.IsStringSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).flatmap((InternalFunction)new ifinternalfunction(144, 143, (Ifable)this, env, globals));  break;
				case 145:  result = Globals.TRUE;  break;
				case 146:  result = Globals.FALSE;  break;
				case 143:  result = Globals.TRUE;  break;
				case 144:  result = Globals.FALSE;  break;
				case 141:  result = Globals.TRUE;  break;
				// 142 stores into ConstructorCall like 248 but uses pair 140/139. The stored call
				// therefore carries either 139's computed PercentParam argument or 140's bare
				// PercentParam().
				case 142:  result = env.setVariable(SymbolCatalog.ConstructorCallSymbol, env.lookupVariable(SymbolCatalog.IsJspClassSymbol).flatmap((InternalFunction)new ifinternalfunction(140, 139, (Ifable)this, env, globals)));  break;
				// 139 builds the same PercentCall of PercentId(z17953) as 140, but gives
				// PercentParam an argument. GreaterThan compares the SegmentLength of
				// InnerClassStack with Keywords.m7958. Pair 138/137 turns that comparison into a
				// Segment, which is appended into PercentParam's argument list.
				case 139:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.z17953).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply(env.lookupVariable(SymbolCatalog.GreaterThanSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentLengthSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Keywords.m7958).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).flatmap((InternalFunction)new ifinternalfunction(138, 137, (Ifable)this, env, globals)).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				case 140:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.z17953).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				// 137 and 138 each wrap a PercentId of one keyword in a Segment: m7954 for 137 and
				// z17955 for 138. Which one is used depends on the pair built in 139.
				case 137:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.m7954).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
				case 138:  result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.z17955).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);  break;
			}
			// Null when no case matched the label.
			return result;
		}
	}
}
