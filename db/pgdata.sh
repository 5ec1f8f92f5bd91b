# Sourced by db/start.sh and db/stop.sh: where the cluster lives (PGDATA). Default <repo>/.pgdata; as root, when the
# user postgres (which runs the server) cannot reach the repository's folder, a folder of its own named after it.
if [ -z "${PGDATA:-}" ]; then
  PGDATA="$root/.pgdata"
  if [ "$(id -u)" = 0 ] && id postgres >/dev/null 2>&1 && ! runuser -u postgres -- test -x "$root"; then
    PGDATA="/var/lib/postgresql/writesys-$(printf %s "$root" | cksum | cut -d' ' -f1)"
  fi
fi
export PGDATA
