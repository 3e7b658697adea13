#!/usr/bin/env bash
# Stand-in for plugging the flash drive into a Windows machine that has other drives: runs the
# built program under Mono from a drive image mounted as its root "/", with host folders as the
# other drives at /<folder name>. Run as root under an X display, after the build:
#   stubs/flashdrive.sh [-f FILES] IMAGE DRIVE...
# IMAGE is created as a 64 MB ext4 image when missing and kept between runs (so the ini file,
# autorun.inf and the saved path stay); FILES, if given, is copied onto the drive first (the
# user's files). The path stand-in (winpath.c) gives `\` paths and hides from the listing of "/"
# all that is not the drive's own.
set -eu
files=
if [ "${1:-}" = -f ]; then files=$(realpath "$2"); shift 2; fi
[ $# -ge 2 ] || { echo "usage: $0 [-f FILES] IMAGE DRIVE..." >&2; exit 2; }
image=$1; shift
prog=$(cd "$(dirname "$0")/../src/bin/Debug/net48" && pwd)
[ -f "$image" ] || { truncate -s 64M "$image"; mkfs.ext4 -q "$image"; }
drives=
for d; do drives="$drives $(realpath "$d")"; done
export files prog image drives
exec unshare -m bash -eu -c '
mount --make-rprivate /
root=$(mktemp -d)
mount -o loop "$image" "$root"
[ -z "$files" ] || cp -a "$files"/. "$root"/
mkdir -p "$root/BackUpAnyWhere"
# The program is put there once (again when rebuilt), with the time it was put there.
cp -ru "$prog"/. "$root/BackUpAnyWhere"/
hide=proc:tmp:lost+found:etc:dev
for d in usr lib lib64 bin; do
    [ -e /$d ] || continue
    hide=$hide:$d
    if [ -L /$d ]; then ln -sfn "$(readlink /$d)" "$root/$d"; else mkdir -p "$root/$d"; mount --bind /$d "$root/$d"; fi
done
for d in etc dev; do mkdir -p "$root/$d"; mount -o bind,ro /$d "$root/$d"; done
mkdir -p "$root/tmp" "$root/proc"
mount -t tmpfs tmpfs "$root/tmp"
mkdir "$root/tmp/.X11-unix"
mount --bind /tmp/.X11-unix "$root/tmp/.X11-unix"
mount -t tmpfs tmpfs "$root/proc"
mkdir "$root/proc/self"
touch "$root/proc/self/maps"
echo "1 0 7:0 / / rw - ext4 /dev/loop0 rw" > "$root/proc/self/mountinfo"
n=1
for d in $drives; do
    name=$(basename "$d")
    n=$((n + 1))
    mkdir -p "$root/$name"
    mount --bind "$d" "$root/$name"
    hide=$hide:$name
    echo "$n 1 8:$n / /$name rw - ext4 /dev/drive$n rw" >> "$root/proc/self/mountinfo"
done
sh -c "mount --bind /proc/\$\$/maps $root/proc/self/maps && exec chroot $root /usr/bin/env -i \
    PATH=/usr/bin:/bin HOME=/tmp DISPLAY=$DISPLAY WINPATH_HIDE=$hide \
    LD_PRELOAD=/BackUpAnyWhere/libwinpath.so mono /BackUpAnyWhere/BackUpAnyWhere.exe" || status=$?
umount -R "$root"
rmdir "$root"
exit ${status:-0}
'
