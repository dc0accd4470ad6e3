/*
 * Gives a key to an actor whose key is still zero; an actor already keyed differently throws
 * AuthorityException.
 */
namespace com.miletra.authority.actors {
	public class ActorAider {
		public static void setActorKey(Actor actor, int key) {
			if (actor.key == 0) {
				actor.key = key;
			}
			if (actor.key != key) {
				throw new AuthorityException("新增对象主键不匹配");
			}
		}
	}
}
