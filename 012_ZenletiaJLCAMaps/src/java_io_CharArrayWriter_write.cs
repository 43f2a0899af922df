/*
 * Evaluates one call form by pattern matching. apply binds the incoming arguments with
 * MUtils.mmpat, then code takes the bound expression and tries five match cases in a fixed order,
 * followed by a default that ignores the expression. Each matchCaseN method checks a functor, then
 * walks the argument list, adding one Binding per matched element to a Frame; a failed step
 * returns KStream.theEmptyStream, which is the only value code treats as a miss. When a step must
 * wait on a stream result, it passes a labelled GenericInternalFunction to flatmap, and call
 * resumes the right step from that label and its saved state array. The first case that yields a
 * frame has its head frame adjoined to the environment, and that case's body builds nested
 * argument lists with consFunc and applies functions looked up from the extended environment.
 */
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps {
	/// <summary> Kablok map for <c>java.io.CharArrayWriter.write</c>.</summary>
	public class java_io_CharArrayWriter_write: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Hands the environment to the ClosureAtom base. apply reads the inherited env when it
		/// matches arguments; the match and body methods instead receive an environment as a
		/// parameter.
		/// </summary>
		public java_io_CharArrayWriter_write(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) {}
		
		/// <summary>
		///  Matches the arguments and evaluates the mapping.
		/// </summary>
		/// <param name="args">The arguments list.</param> 
		/// <param name="exp">The expression.</param>
		/// <param name="globals">Globals values.</param>
		/// <returns>Result of function evaluation.</returns>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts null and is replaced by the environment mmpat returns; nothing here reads it
			// before that assignment.
			Environment local_env = null;
			//Adding new Environment
			
			local_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
			// The result is the matched case's body value, Compound.nil for the default case, or
			// Globals.FALSE when nothing matched.
			return code(local_env, globals);
		}
		
		/// <summary>
		/// Runs the cases in order and returns the body of the first match. The order matters
		/// because cases 1 and 3 accept the same functor and argument shape, and so do cases 2 and
		/// 4. Only cases 1 and 2 carry guards, so each guarded case must come first; otherwise its
		/// unguarded twin would always win and the guarded case could never be chosen.
		/// </summary>
		public Flowable code(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// getHead takes the first element of the value bound to m20458. This expression is the
			// one every match case inspects.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Flowable result=null;
			// Every case starts from the empty PairFrame.nil, so bindings left by a failed case
			// never reach the next one.
			Frame bindings = PairFrame.nil;

	// Each test both stores and checks the match result. theEmptyStream means this case failed,
	// and the next else-if is tried.
	if((result = matchCase1(exp, bindings, env, globals))!=KStream.theEmptyStream)

	{
		// A match can yield a stream of frames, because a guard may repeat a frame. Only the head
		// frame is adjoined, so the body runs once, with the first set of bindings.
		env = env.adjoin((Frame) result.getHead());
		// Applies m20526 to a two-element list. The first element is m20490 applied to (m20488 of
		// the value bound to m20470, the constant xxxxx.m13296). The second is m20528 applied to
		// the values bound to z120521, m20522 and z120627, each passed through m20488 first. Every
		// argument list is built by crossing values with consFunc onto Compound.nil, and every
		// apply gets null as its expression.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

	}
	else if((result = matchCase2(exp, bindings, env, globals))!=KStream.theEmptyStream)

	{
		// The adjoined frame holds z120521, m20522 and z120627, and the last two have passed their
		// guards.
		env = env.adjoin((Frame) result.getHead());
		// Applies z120789 to a five-element list. The elements are Globals.FALSE; m20790 of the
		// results of calling z120791, m20834 and m20792 with no arguments; the constant
		// xxxxx.m13296; z120793 of three z120835 calls, one per bound value z120521, m20522 and
		// z120627; and m20462 of the constant xxxxx.z151. Each z120835 call gets m20836(), then
		// z120837 of MUtils.theexecuting on a one-element Compound holding m20838 plus the bound
		// value, then a third item. That item is z120839 of (m20462 of xxxxx.m20840, xxxxx.m984)
		// for z120521, and m20494() for the other two.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120789).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20790).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120791).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20834).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20792).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120839).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20840).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m984).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20494).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20494).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z151).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);

	}
	else if((result = matchCase3(exp, bindings, env, globals))!=KStream.theEmptyStream)

	{
		// Cases 1 and 3 check the same functor and argument count, so this branch sees the case-1
		// shape only when a case-1 guard rejected it. No guard runs here.
		env = env.adjoin((Frame) result.getHead());
		// The first argument is the same as in case 1: m20490 of (m20488 of m20470's value,
		// xxxxx.m13296). The second is m20528 of a single item. That item is m20526 of (m20490 of
		// m20488 of z120521's value together with the constant xxxxx.z112579) and (m20528 of
		// m20488 applied to the values of m20522 and z120627).
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z112579).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

	}
	else if((result = matchCase4(exp, bindings, env, globals))!=KStream.theEmptyStream)

	{
		// Reached for case 2's functor with three arguments only when a case-2 guard rejected one
		// of them. Here the three values are bound without tests.
		env = env.adjoin((Frame) result.getHead());
		// The outer five-element list has the same form as in case 2. z120793 gets only one
		// z120835 call, built from z120521's value, and that call's third item is m20462 of the
		// constant xxxxx.z193 in place of the z120839 call.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120789).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20790).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120791).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20834).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20792).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z193).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z151).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);

	}
	else if((result = matchCase5(exp, bindings, env, globals))!=KStream.theEmptyStream)

	{
		// The frame holds m20470 and z120471 from the target form, plus z120529 from the single
		// trailing argument.
		env = env.adjoin((Frame) result.getHead());
		// The outer form is the same as in case 1. The second argument is m20528 of one item:
		// z120493 applied to (m20462 of the constant xxxxx.m20840, m20488 of the value bound to
		// z120529).
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120493).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20840).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

	}
	else if((result = matchDefault(exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream)

	{
		// matchDefault hands back the frame it is given, so this branch adjoins PairFrame.nil and
		// adds no bindings.
		env = env.adjoin((Frame) result.getHead());
		// The default result for an expression that no numbered case accepted, returned whenever
		// matchDefault's result is not theEmptyStream.
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	// Reached only when every branch, the default included, returned theEmptyStream.
	return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

		}
		
		/// <summary>
		/// Accepts any expression. It does not inspect expr and returns cframe unchanged, which
		/// code passes as PairFrame.nil.
		/// </summary>
		public Flowable matchDefault (Sexp expr,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {return cframe;}
		
	/// <summary>
	/// Case 5 accepts functor z120477 with exactly two arguments: a target form and one more value.
	/// Example: with T standing for (m20474 a b), the arguments (T f) bind m20470=a, z120471=b and
	/// z120529=f, while (T f g) fails in matchCase5Rest.
	/// </summary>
	public Flowable matchCase5(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	    // wfeFunctorCheckExpression returns null on a functor mismatch. A non-null result is cast
	    // to Compound, and its cdr is taken as the argument list.
	    if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
	    return matchCase5Args(((Compound) exp).cdr, cframe, env, globals);

	    // Functor mismatch; code moves on to matchDefault.
	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}



	/// <summary>
	/// Matches the first argument as the target form and defers the rest to label 8. flatmap then
	/// runs matchCase5Rest for each frame the target match yields.
	/// </summary>
	public Flowable matchCase5Args (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	  // An empty argument list has no target to match.
	  if(exp != Compound.nil)

	return matchCase5Target(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new Object [] {exp.cdr, env, globals}));

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Continuation for label 8. It receives the target's frame as cframe and requires exactly one
	/// remaining argument.
	/// </summary>
	public Flowable matchCase5Rest(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  // The cdr check rejects lists with extra trailing items; the nil check rejects a call that
	  // has only the target.
	  if((exp != Compound.nil) && (exp.cdr == Compound.nil))
	{
	    // Binds z120529 to the one remaining argument; the frame returned by addBinding replaces
	    // cframe.
	    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, (Flowable) exp.car));
	// The Frame itself is returned as the match result; code later takes its head.
	return cframe;
	}

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}



	
	
	/// <summary>
	/// The target must be a form with functor m20474 and exactly two arguments. matchCase1Target
	/// and matchCase3Target apply the same rule.
	/// </summary>
	public Flowable matchCase5Target(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	    // On success exp becomes the checked form, and its cdr holds the two values to bind.
	    if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
	    return matchCase5TargetArgs(((Compound) exp).cdr, cframe, env, globals);

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}



	/// <summary>
	/// Binds the target's two arguments in order, the first to m20470 and the second to z120471.
	/// Any other count fails, zero included.
	/// </summary>
	public Flowable matchCase5TargetArgs (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	  // Length counts the elements of the target's argument list: (a b) passes, while (a) and (a b
	  // c) fail.
	  if(exp.Length() == 2)
	{
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable) exp.car));
	exp = exp.cdr;
	// exp now points past the first element, so car is the second value.
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable) exp.car));
	exp = exp.cdr;
	return cframe;
	}

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Case 4 takes functor z120497 with exactly three arguments, bound without guards. Case 2 is
	/// tried first on the same functor, so this case is used only after case 2 has failed.
	/// </summary>
	public Flowable matchCase4(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	    if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
	    return matchCase4Args(((Compound) exp).cdr, cframe, env, globals);

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}



	/// <summary>
	/// Binds the three arguments in order to z120521, m20522 and z120627. Example: (x y z) yields
	/// z120521=x, m20522=y and z120627=z, while (x y) or (x y z w) yields theEmptyStream.
	/// </summary>
	public Flowable matchCase4Args (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	  // Length rejects both shorter and longer argument lists before any binding is made.
	  if(exp.Length() == 3)
	{
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521, (Flowable) exp.car));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522, (Flowable) exp.car));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627, (Flowable) exp.car));
	exp = exp.cdr;
	return cframe;
	}

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Case 3 takes functor z120477 with a target form followed by exactly three values. This is
	/// the shape case 1 accepts, but checked without guards.
	/// </summary>
	public Flowable matchCase3(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	    if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
	    return matchCase3Args(((Compound) exp).cdr, cframe, env, globals);

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}



	/// <summary>
	/// Matches the target first, then hands the remaining arguments to label 7 through flatmap.
	/// </summary>
	public Flowable matchCase3Args (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	  // An empty argument list cannot supply the target.
	  if(exp != Compound.nil)

	return matchCase3Target(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new Object [] {exp.cdr, env, globals}));

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Continuation for label 7. The rest must hold exactly three values, bound in order to
	/// z120521, m20522 and z120627 on top of the target frame.
	/// </summary>
	public Flowable matchCase3Rest (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	  // The target has already been consumed, so 3 here means four arguments in the whole call.
	  if(exp.Length() == 3)
	{
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521, (Flowable) exp.car));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522, (Flowable) exp.car));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627, (Flowable) exp.car));
	exp = exp.cdr;
	return cframe;
	}

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Same target rule as cases 1 and 5: functor m20474 with exactly two arguments.
	/// </summary>
	public Flowable matchCase3Target(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	    if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
	    return matchCase3TargetArgs(((Compound) exp).cdr, cframe, env, globals);

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}



	/// <summary>
	/// Adds m20470 and z120471 to the case-3 frame before label 7 binds the trailing values.
	/// </summary>
	public Flowable matchCase3TargetArgs (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	  if(exp.Length() == 2)
	{
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable) exp.car));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable) exp.car));
	exp = exp.cdr;
	return cframe;
	}

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}



/// <summary>
/// Case 2 takes functor z120497 with exactly three arguments. The second and third arguments must
/// each pass a test before the frame is accepted.
/// </summary>
public Flowable matchCase2(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
    return matchCase2Args(((Compound) exp).cdr, cframe, env, globals);

    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}



/// <summary>
/// Binds the first argument directly, binds and tests the second, then continues through label 6
/// for the third. Example: with (x y z), z120521=x is bound; y is kept only if testCase2Second
/// accepts it; then z is bound and tested in matchCase2Last.
/// </summary>
public Flowable matchCase2Args (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  // With no arguments the case fails before binding anything.
  if(exp != Compound.nil)
{
// The first value is bound without a test; only the later two are guarded.
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521, (Flowable) exp.car));
exp = exp.cdr;
}
else	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// A single argument leaves nothing for m20522, so the case fails.
if(exp != Compound.nil)

	  return guardCase2Second(bindCase2Second(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new Object [] {exp.cdr, env, globals}));

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Continuation for label 6. Exactly one argument must remain; it is bound to z120627 and passed
/// through guardCase2Third.
/// </summary>
public Flowable matchCase2Last (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  // The cdr check rejects a fourth argument, and the nil check rejects a call with only two.
  if((exp != Compound.nil) && (exp.cdr == Compound.nil))

	  return guardCase2Third(bindCase2Third(exp.car, cframe, env, globals), env, globals);

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Turns the test result into a match result. An empty test result fails; a single non-FALSE result
/// keeps matchresult; FALSE fails. A longer stream goes through label 5, which keeps one copy of
/// matchresult per non-FALSE element, so a test stream (FALSE, t, u) yields two copies.
/// </summary>
public Flowable guardCase2Third (Flowable matchresult,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  // A failed binding step returns at once, so the test never runs.
  if(matchresult == KStream.theEmptyStream)
	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
{
Flowable result = null;
// The test runs in the environment extended with the partial frame, so it can look up the value
// just bound.
result = testCase2Third(env.adjoin((Frame) matchresult), globals);
  // The empty stream passes through unchanged as a failed match.
  if(result == KStream.theEmptyStream)
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
  if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	  result = matchresult;
  else
	  result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
	  result = result.flatmap(new GenericInternalFunction(this, 5, new Object[] {matchresult}));
	    // Either theEmptyStream, the original frame, or a stream of copies of it.
	    return result;
}
}

/// <summary>
/// Applies m20966 to a two-element list: the value bound to z120627 and the result of calling
/// z120967 with no arguments. Only the bound value depends on the case; testCase1Third builds the
/// same call.
/// </summary>
public Flowable testCase2Third (Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);}

/// <summary>
/// Binds whatever expression sits in third position; guardCase2Third decides afterwards whether to
/// accept it.
/// </summary>
public Flowable bindCase2Third(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627, (Flowable) exp));
return cframe;
}



/// <summary>
/// Follows the same decision rules as guardCase2Third, with label 4 handling test results of more
/// than one element.
/// </summary>
public Flowable guardCase2Second(Flowable matchresult,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
  if(matchresult == KStream.theEmptyStream)
	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
{
Flowable result = null;
// Runs testCase2Second against a frame that now holds both z120521 and m20522.
result = testCase2Second(env.adjoin((Frame) matchresult), globals);
  if(result == KStream.theEmptyStream)
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
  if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	  result = matchresult;
  else
	  result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
	  result = result.flatmap(new GenericInternalFunction(this, 4, new Object[] {matchresult}));
	    return result;
}
}

/// <summary>
/// Applies m20966 to (the value of m20522, z120967()); testCase1Second has the same form.
/// </summary>
public Flowable testCase2Second (Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);}

/// <summary>
/// Binds the second argument to m20522 before any test runs; the frame is dropped later if the
/// guard rejects it.
/// </summary>
public Flowable bindCase2Second(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522, (Flowable) exp));
return cframe;
}



/// <summary>
/// Case 1 takes functor z120477 whose first argument is a target form (m20474 a b), followed by
/// exactly three values, the last two of them guarded. Example: (T c d e) binds m20470=a,
/// z120471=b, z120521=c, m20522=d and z120627=e, provided the tests accept d and e.
/// </summary>
public Flowable matchCase1(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
    return matchCase1Args(((Compound) exp).cdr, cframe, env, globals);

    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}



/// <summary>
/// Matches the target, then continues through label 3 into matchCase1Rest with the remaining
/// arguments and the target frame.
/// </summary>
public Flowable matchCase1Args (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  // Without arguments there is no target form, so the case fails.
  if(exp != Compound.nil)

	  return matchCase1Target(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object [] {exp.cdr, env, globals}));

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Continuation for label 3. It follows the same binding and guard sequence as matchCase2Args, but
/// builds on the target's bindings and uses labels 0 and 2.
/// </summary>
public Flowable matchCase1Rest (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  // Nothing follows the target, so there is no value for z120521.
  if(exp != Compound.nil)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521, (Flowable) exp.car));
exp = exp.cdr;
}
else	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// flatmap over the guarded frame stream runs matchCase1Last once for each frame that survived the
// second guard.
if(exp != Compound.nil)

	  return guardCase1Second(bindCase1Second(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new Object [] {exp.cdr, env, globals}));

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Continuation for label 2. Exactly one value must remain: rest (e) binds z120627=e, while rest ()
/// or (e f) fails.
/// </summary>
public Flowable matchCase1Last (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if((exp != Compound.nil) && (exp.cdr == Compound.nil))

	  return guardCase1Third(bindCase1Third(exp.car, cframe, env, globals), env, globals);

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Decides from testCase1Third whether the third value is accepted; label 1 handles test results of
/// more than one element.
/// </summary>
public Flowable guardCase1Third (Flowable matchresult,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if(matchresult == KStream.theEmptyStream)
	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
{
Flowable result = null;
// The adjoined frame already holds the target's bindings, z120521 and m20522, as well as the new
// z120627.
result = testCase1Third(env.adjoin((Frame) matchresult), globals);
  // An empty test result counts as a failed match, not as a pass.
  if(result == KStream.theEmptyStream)
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
  if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	  result = matchresult;
  else
	  result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
	  result = result.flatmap(new GenericInternalFunction(this, 1, new Object[] {matchresult}));
	    return result;
}
}

/// <summary>
/// Applies m20966 to (the value of z120627, z120967()); this has the same form as testCase2Third.
/// </summary>
public Flowable testCase1Third (Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);}

/// <summary>
/// Binds the final trailing value to z120627 ahead of its guard.
/// </summary>
public Flowable bindCase1Third(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627, (Flowable) exp));
return cframe;
}



/// <summary>
/// Accepts or rejects the second trailing value using testCase1Second; label 0 handles test results
/// of more than one element.
/// </summary>
public Flowable guardCase1Second(Flowable matchresult,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
  if(matchresult == KStream.theEmptyStream)
	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
{
Flowable result = null;
// The test sees the target's bindings, z120521 and the newly bound m20522.
result = testCase1Second(env.adjoin((Frame) matchresult), globals);
  // Failure here stops case 1, and code then tries case 2 and then case 3.
  if(result == KStream.theEmptyStream)
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
  if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	  result = matchresult;
  else
	  result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
	  result = result.flatmap(new GenericInternalFunction(this, 0, new Object[] {matchresult}));
	    return result;
}
}

/// <summary>
/// Applies m20966 to (the value of m20522, z120967()); only the looked-up value changes between the
/// tests.
/// </summary>
public Flowable testCase1Second (Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);}

/// <summary>
/// Binds the middle trailing value to m20522; guardCase1Second decides whether it stays.
/// </summary>
public Flowable bindCase1Second(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522, (Flowable) exp));
return cframe;
}



	/// <summary>
	/// Target rule for case 1: functor m20474 with exactly two arguments, the same as for cases 3
	/// and 5.
	/// </summary>
	public Flowable matchCase1Target(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	    if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
	    return matchCase1TargetArgs(((Compound) exp).cdr, cframe, env, globals);

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}



	/// <summary>
	/// Binds the target's two arguments to m20470 and z120471. These are the first bindings in the
	/// case-1 frame, so the later guards can see them.
	/// </summary>
	public Flowable matchCase1TargetArgs (Compound exp, Frame cframe, Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	  if(exp.Length() == 2)
	{
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable) exp.car));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable) exp.car));
	exp = exp.cdr;
	return cframe;
	}

	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Resumes a deferred step from flatmap. arg is one element of the stream being mapped, and
	/// state is the array saved when the GenericInternalFunction was created. Labels 0, 1, 4 and 5
	/// are guard continuations holding {matchresult}. Labels 2, 3, 6, 7 and 8 are match
	/// continuations holding {remaining arguments, environment, globals}, and they receive a Frame
	/// as arg.
	/// </summary>
	public override Flowable call(int label,Object [] state,Sexp arg) {
	Flowable result = null;
	  switch(label) {
	// Label 0, from guardCase1Second, checks one test element: a non-FALSE element keeps the saved
	// frame, and FALSE drops it by returning theEmptyStream.
	case 0:
	if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	result = (Flowable) state[0];
		else return KStream.theEmptyStream;
		break;

	// Label 1, from guardCase1Third, applies the same keep-or-drop rule.
	case 1:
	if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	result = (Flowable) state[0];
		else return KStream.theEmptyStream;
		break;

	// Label 2: the second value of case 1 passed its guard, so match the final value.
	case 2:
	result = matchCase1Last(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
		break;

	// Label 3: the case-1 target matched, so match the three trailing values.
	case 3:
	result = matchCase1Rest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
		break;

	// Label 4, from guardCase2Second, applies the same keep-or-drop rule as label 0.
	case 4:
	if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	result = (Flowable) state[0];
		else return KStream.theEmptyStream;
		break;

	// Label 5, from guardCase2Third, applies the same rule.
	case 5:
	if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	result = (Flowable) state[0];
		else return KStream.theEmptyStream;
		break;

	// Label 6: continue case 2 with its final argument.
	case 6:
	result = matchCase2Last(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
		break;

	// Label 7: bind case 3's three trailing values onto the target frame.
	case 7:
	result = matchCase3Rest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
		break;

	// Label 8: bind case 5's single trailing value onto the target frame.
	case 8:
	result = matchCase5Rest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
		break;
	  }

 		// Returns the frame or frames from a match label, or the saved frame for an accepted guard
 		// element. Rejected guard elements have already returned theEmptyStream.
 		return result;
	  }

	}
 }
